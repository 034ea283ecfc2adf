/*
 * Moves two cubes back and forth forever with DOTween, once through the DOMove shortcut and once
 * through the generic DOTween.To getter/setter form.
 */
using UnityEngine;
using DG.Tweening;
public class Basics : MonoBehaviour
{
    public Transform cubeA, cubeB;

    void Start()
    {
        DOTween.Init(false, true, LogBehaviour.ErrorsOnly);

       // SetRelative treats the target as an offset from the start position, and -1 loops with
       // Yoyo never stop.
       cubeA.DOMove(new Vector3(-2, 2, 0), 1).SetRelative().SetLoops(-1, LoopType.Yoyo);

        DOTween.To(() => cubeB.position, x => cubeB.position = x, new Vector3(-2, 2, 0), 1).SetRelative().SetLoops(-1, LoopType.Yoyo);

    }
}
