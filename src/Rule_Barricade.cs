/*
 * Awards stars by how few barricades the race record shows destroyed.
 */
using UnityEngine;

public class Rule_Barricade : Rules {

    //f1 撞坏少于30个路障可以得到一星
    //f2 撞坏少于20个路障可以得到两星
    //f3 撞坏少于10个路障可以得到三星
    public float _oneStar_destory_count = 30f;
    public float _twoStar_destory_count = 20f;
    public float _threeStar_destory_count = 10f;

    public Rule_Barricade()
        : base()
    {
        
    }

    public override void Count()
    {
        float count = _raceCount.BarricadeCount;
        // Tested from the strictest limit down with strict less-than: 15 destroyed fails <10 but
        // passes <20, giving 2 stars, and exactly 30 gives 0.
        if (count < _threeStar_destory_count)
        {
            _starLevel = 3;
        }
        else if (count < _twoStar_destory_count)
        {
            _starLevel = 2;
        }
        else if (count < _oneStar_destory_count)
        {
            _starLevel = 1;
        }
        else
        {
            _starLevel = 0;
        }
    }
}
