/*
 * Gives every race three stars, ignoring the race record entirely.
 */
using UnityEngine;

public class Rule_Gold : Rules {

    public Rule_Gold()
        : base()
    {
    }

    public override void Count()
    {
        _starLevel = 3;
    }
}
