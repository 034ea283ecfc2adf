/*
 * Builds a DOTween sequence on Start that raises and turns the target together, then flattens it,
 * and plays it four times back and forth.
 */
using UnityEngine;
using DG.Tweening;
public class Sequences : MonoBehaviour
{
    public Transform target;

    // Start is called before the first frame update
    void Start()
    {
        Sequence mySequence = DOTween.Sequence();
        mySequence.Append(target.DOMoveY(2, 1));
        mySequence.Join(target.DORotate(new Vector3(0, 135, 0), 1));
        mySequence.Append(target.DOScaleY(0.2f, 1));

        // Duration() here is 2 seconds, from two appended 1-second steps, so the relative X move
        // of 4 spans the whole sequence from time 0.
        mySequence.Insert(0, target.DOMoveX(4, mySequence.Duration()).SetRelative());

        mySequence.SetLoops(4, LoopType.Yoyo);
    }

   
}
