/*
 * Awards stars by the value GetDriftMaxDistance returns from the race record.
 */
using UnityEngine;

public class Rule_Drift : Rules {

    //f1 50米漂移得一颗星
    //f2 60米漂移得两颗星
    //f3 80米漂移得三颗星
    public float _oneStar_drift_distance = 50f;
    public float _twoStar_drift_distance = 60f;
    public float _threeStar_drift_distance = 80f;


    public Rule_Drift():base()
    {
    }

    public override void Count()
    {
        float drift = _raceCount.GetDriftMaxDistance();
        // Checked from the highest threshold down with strict greater-than: 55 gives 1 star, 70
        // gives 2, and exactly 80 still gives 2.
        if (drift > _threeStar_drift_distance)
        {
            _starLevel = 3;
        }
        else if (drift > _twoStar_drift_distance)
        {
            _starLevel = 2;
        }
        else if (drift > _oneStar_drift_distance)
        {
            _starLevel = 1;
        }
        else
        {
            _starLevel = 0;
        }
    }
}
