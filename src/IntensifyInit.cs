/*
 * Fills the upgrade screen once, in Unity's Start, from the Player singleton. It always writes the
 * player's gold, then uses the player's Id (1001 to 1006) to pick one record from _Car1 to _Car6.
 * From that record it writes four item levels, a current and a next-level value for jiasu,
 * Maxjiasu, danqi and daodan, and a gold price for each upgrade. It also computes four bar
 * fractions, capped at 1, that scale both bar sets and are stored on _player._NowData. It then
 * sets the heading sprite and moves every car model except the chosen one to local y 200. The six
 * branches repeat the same steps on different records, so any change to a formula has to be made
 * in all six.
 */
using UnityEngine;

/// <summary>
/// Start reads every public field below with no checks, so each one must be assigned in the Unity
/// inspector.
/// </summary>
public class IntensifyInit : MonoBehaviour {

    /// <summary>
    /// One model per Id: Car_1 goes with 1001 and _Car1, and so on up to Car_6 with 1006 and _Car6.
    /// Start raises the chosen model to its own display height and puts the other five at y 200.
    /// </summary>
    public Transform Car_1;
    public Transform Car_2;
    public Transform Car_3;
    public Transform Car_4;
    public Transform Car_5;
    public Transform Car_6;

    /// <summary>
    /// _tiao1 to _tiao4 show the fractions for Maxjiasu, jiasu, danqi and daodan in that order.
    /// This differs from the LV and Label order, where jiasu comes first and Maxjiasu second.
    /// </summary>
    public UISprite _tiao1;
    public UISprite _tiao2;
    public UISprite _tiao3;
    public UISprite _tiao4;

    /// <summary>
    /// _tiao5 to _tiao8 are a second set that gets exactly the same four fractions, in the same
    /// order as _tiao1 to _tiao4.
    /// </summary>
    public UISprite _tiao5;
    public UISprite _tiao6;
    public UISprite _tiao7;
    public UISprite _tiao8;

    /// <summary>
    /// Heading sprite; each branch replaces its spriteName with the logo of the chosen car.
    /// </summary>
    public UISprite _biaoti;

    /// <summary>
    /// _gold is set before the Id is tested, so it shows the player's gold even when no branch
    /// matches. LV_1 to LV_4 show the item levels of jiasu, Maxjiasu, danqi and daodan.
    /// </summary>
    public UILabel _gold;
    public UILabel LV_1;
    public UILabel LV_2;
    public UILabel LV_3;
    public UILabel LV_4;

    /// <summary>
    /// Current value of each stat, in the LV order. jiasu and daodan are converted by formulas in
    /// Start rather than printed raw.
    /// </summary>
    public UILabel Label_Now_1;
    public UILabel Label_Now_2;
    public UILabel Label_Now_3;
    public UILabel Label_Now_4;

    /// <summary>
    /// Value each stat would have after one more upgrade, in the same order as Label_Now_1 to
    /// Label_Now_4.
    /// </summary>
    public UILabel Label_New_1;
    public UILabel Label_New_2;
    public UILabel Label_New_3;
    public UILabel Label_New_4;

    /// <summary>
    /// Price of the next upgrade for each stat. Each price is that stat's item level times 500.
    /// </summary>
    public UILabel jiasu_gold;
    public UILabel Maxjiasu_gold;
    public UILabel danqi_gold;
    public UILabel daodan_gold;

    // Use this for initialization
    void Start () {
        // The Id ifs are separate, but they test distinct values, so at most one branch runs. Any
        // other Id leaves the level, value and price labels, the bars, the heading and the car
        // positions as they are in the scene.
        Player _player = Player.GetInstance();
        int _ID = _player.Id;
        _gold.text = _player._gold.ToString();
        // Branch for Id 1001: it reads _Car1 and shows Car_1.
        if (_ID == 1001)//捷达
        {
            // Level labels show the raw item levels from the selected record.
            LV_1.text = _player._Car1.nItemLevel_jiasu.ToString();
            LV_2.text = _player._Car1.nItemLevel_Maxjiasu.ToString();
            LV_3.text = _player._Car1.nItemLevel_danqi.ToString();
            LV_4.text = _player._Car1.nItemLevel_daodan.ToString();

            //******************获取升级前后数据***************
            float jiasuNow = 100f / (_player._Car1.nJiasu / 0.12f * 25);//加速度强化
            // jiasuNow reduces to 0.48 / nJiasu, so a larger nJiasu shows a smaller number: 0.12
            // gives 100 / 25 = 4. Formatting with "#0.00" and parsing back rounds to two places.
            // ToString then drops the trailing zeros, so the label shows 4, not 4.00.
            float jiasuNowRounded = float.Parse(jiasuNow.ToString("#0.00"));
            Label_Now_1.text = jiasuNowRounded.ToString();
            // The next level adds 0.05 to nJiasu before the same formula. For example, 0.12
            // becomes 0.17, giving 0.48 / 0.17 ≈ 2.8235, which is shown as 2.82.
            float jiasuNew = 100f / ((_player._Car1.nJiasu + 0.05f) / 0.12f * 25);
            float jiasuNewRounded = float.Parse(jiasuNew.ToString("#0.00"));
            Label_New_1.text = jiasuNewRounded.ToString();

            // Maxjiasu is printed as stored, and the next level is 5 higher: 300 now shows 305
            // next.
            Label_Now_2.text = _player._Car1.nMaxjiasu.ToString();
            Label_New_2.text = (_player._Car1.nMaxjiasu + 5).ToString();

            float danqiNow = _player._Car1.nDanQiTime;//弹夹容量
            // The same round trip as jiasu, with one decimal: 5.0 shows as 5 and 5.04 also shows
            // as 5.
            float danqiNowRounded = float.Parse(danqiNow.ToString("#0.0"));
            Label_Now_3.text = danqiNowRounded.ToString();
            // The next danqi value adds 0.1, so 5 now shows 5.1 next.
            float danqiNew = _player._Car1.nDanQiTime + 0.1f;
            float danqiNewRounded = float.Parse(danqiNew.ToString("#0.0"));
            Label_New_3.text = danqiNewRounded.ToString();

            float daodanTime = _player._Car1.nDaoDanTime;//投弹数量
            int daodanNow = 0;
            // daodan is shown as 100 minus nDaoDanTime times 100, truncated to an int, so 0.3
            // gives 100 - 30 = 70. A zero or negative value shows exactly 100 instead of going
            // above it.
            if (daodanTime <= 0)
            {
                daodanNow = 100;
            }
            else
            {
                daodanNow = (int)(daodanTime * 100);
                daodanNow = 100 - daodanNow;
            }
            Label_Now_4.text = daodanNow.ToString();

            int daodanNew = 0;
            // The next level is the current value lowered by 0.05, shown the same way. For
            // example, 0.3 gives 0.25, so the label shows 75. The check on daodanTime - 0.05 keeps the
            // label at 100 once the lowered value reaches zero.
            if (daodanTime - 0.05f <= 0)
            {
                daodanNew = 100;
            }
            else
            {
                daodanNew = (int)((daodanTime - 0.05f) * 100);
                daodanNew = 100 - daodanNew;
            }
            Label_New_4.text = daodanNew.ToString();
            //**************************************************

            float MmaxTmp = 0;
            // The four bar fractions are TminTmp from jiasu, MmaxTmp from Maxjiasu, DmaxTmp from
            // danqi and SminTmp from daodan. A, B, E and T hold their uncapped inputs.
            float TminTmp = 0;
            float DmaxTmp = 0;
            float SminTmp = 0;
            float A = 0;
            float B = 0;
            float E = 0;
            float T = 0;

            // nJiasu divided by 0.4, capped at 1: 0.12 gives 0.3, and any value from 0.4 up fills
            // the bar.
            A = _player._Car1.nJiasu / 0.4f;

            if (A >= 1f)
            {
                TminTmp = 1.0f;
            }
            else
            {
                TminTmp = A;
            }

            // Maxjiasu over 700, capped at 1: 350 gives 0.5.
            B = _player._Car1.nMaxjiasu / 700f;
            if (B >= 1.0f)
            {
                MmaxTmp = 1.0f;
            }
            else
            {
                MmaxTmp = B;
            }

            // danqi over 15, capped at 1: 6 gives 0.4.
            E = _player._Car1.nDanQiTime / 15f;
            if (E >= 1.0f)
            {
                DmaxTmp = 1.0f;
            }
            else
            {
                DmaxTmp = E;
            }

            // daodan runs the other way: the bar is 1 minus nDaoDanTime. So 0.3 gives 0.7, and
            // zero or less gives a full bar, which matches the 100 shown on Label_Now_4.
            T = _player._Car1.nDaoDanTime;
            if (T <= 0)
            {
                SminTmp = 1.0f;
            }
            else
            {
                SminTmp = 1.0f - T;
            }

            // The fractions are written to _player._NowData as well as to the bars, so that object
            // keeps the values for the car last shown on this screen.
            _player._NowData._Maxjiasu = MmaxTmp;
            _player._NowData._jiasu = TminTmp;
            _player._NowData._danqi = DmaxTmp;
            _player._NowData._daodan = SminTmp;

            // Price is level times 500, so level 3 costs 1500. The danqi and daodan prices are
            // cast to int before printing; the other two print the float directly.
            float jiage_jiasu = _player._Car1.nItemLevel_jiasu * 500;
            jiasu_gold.text = jiage_jiasu.ToString();
            float jiage_Maxjiasu = _player._Car1.nItemLevel_Maxjiasu * 500;
            Maxjiasu_gold.text = jiage_Maxjiasu.ToString();
            float jiage_danqi = _player._Car1.nItemLevel_danqi * 500;
            danqi_gold.text = ((int)jiage_danqi).ToString();
            float jiage_daodan = _player._Car1.nItemLevel_daodan * 500;
            daodan_gold.text = ((int)jiage_daodan).ToString();

            // Only the x scale changes, so each bar's width becomes its fraction of full width
            // while y and z stay 1.
            _tiao1.transform.localScale = new Vector3(MmaxTmp, 1, 1);
            _tiao2.transform.localScale = new Vector3(TminTmp, 1, 1);
            _tiao3.transform.localScale = new Vector3(DmaxTmp, 1, 1);//弹夹容量
            _tiao4.transform.localScale = new Vector3(SminTmp, 1, 1);//导弹与导带散射值

            // The second bar set mirrors the first with the same fractions.
            _tiao5.transform.localScale = new Vector3(MmaxTmp, 1, 1);
            _tiao6.transform.localScale = new Vector3(TminTmp, 1, 1);
            _tiao7.transform.localScale = new Vector3(DmaxTmp, 1, 1);
            _tiao8.transform.localScale = new Vector3(SminTmp, 1, 1);

            // Heading logo for the 1001 car.
            _biaoti.spriteName = "logo_jieda";

            // The chosen car sits at its own small y offset, and the other five all go to y 200.
            // Every branch sets all six positions, so only one model is in the display spot,
            // whatever was there before.
            Car_1.transform.localPosition = new Vector3(0, 0.244f, 0);
            Car_2.transform.localPosition = new Vector3(0, 200, 0);
            Car_3.transform.localPosition = new Vector3(0, 200, 0);
            Car_4.transform.localPosition = new Vector3(0, 200, 0);
            Car_5.transform.localPosition = new Vector3(0, 200, 0);
            Car_6.transform.localPosition = new Vector3(0, 200, 0);
        }
        // Branch for Id 1002: same steps, reading _Car2 and showing Car_2.
        if (_ID == 1002)//宝世捷
        {
            // From here on, every read goes through _Car2. Editing only some lines would mix data
            // from two records.
            LV_1.text = _player._Car2.nItemLevel_jiasu.ToString();
            LV_2.text = _player._Car2.nItemLevel_Maxjiasu.ToString();
            LV_3.text = _player._Car2.nItemLevel_danqi.ToString();
            LV_4.text = _player._Car2.nItemLevel_daodan.ToString();

            //******************获取升级前后数据***************
            float jiasuNow = 100f / (_player._Car2.nJiasu / 0.12f * 25);//加速度强化
            // With nJiasu 0.2, 0.48 / 0.2 = 2.4. The "#0.00" round trip gives "2.40", which prints
            // as 2.4.
            float jiasuNowRounded = float.Parse(jiasuNow.ToString("#0.00"));
            Label_Now_1.text = jiasuNowRounded.ToString();
            // Next level for 0.2 is 0.25, and 0.48 / 0.25 = 1.92.
            float jiasuNew = 100f / ((_player._Car2.nJiasu + 0.05f) / 0.12f * 25);
            float jiasuNewRounded = float.Parse(jiasuNew.ToString("#0.00"));
            Label_New_1.text = jiasuNewRounded.ToString();

            Label_Now_2.text = _player._Car2.nMaxjiasu.ToString();
            // A Maxjiasu of 700 shows 705 next, while its bar stays at 1 because B is capped.
            Label_New_2.text = (_player._Car2.nMaxjiasu + 5).ToString();

            float danqiNow = _player._Car2.nDanQiTime;//弹夹容量
            // danqi is rounded to one decimal before display, so 7.26 shows as 7.3.
            float danqiNowRounded = float.Parse(danqiNow.ToString("#0.0"));
            Label_Now_3.text = danqiNowRounded.ToString();
            // Next danqi is 0.1 higher: 7.26 becomes 7.36, shown as 7.4.
            float danqiNew = _player._Car2.nDanQiTime + 0.1f;
            float danqiNewRounded = float.Parse(danqiNew.ToString("#0.0"));
            Label_New_3.text = danqiNewRounded.ToString();

            float daodanTime = _player._Car2.nDaoDanTime;//投弹数量
            int daodanNow = 0;
            // A nDaoDanTime of 0.05 shows 100 - 5 = 95 now.
            if (daodanTime <= 0)
            {
                daodanNow = 100;
            }
            else
            {
                daodanNow = (int)(daodanTime * 100);
                daodanNow = 100 - daodanNow;
            }
            Label_Now_4.text = daodanNow.ToString();

            int daodanNew = 0;
            // For that same 0.05, the lowered value is exactly 0, so the next-level label shows
            // 100.
            if (daodanTime - 0.05f <= 0)
            {
                daodanNew = 100;
            }
            else
            {
                daodanNew = (int)((daodanTime - 0.05f) * 100);
                daodanNew = 100 - daodanNew;
            }
            Label_New_4.text = daodanNew.ToString();
            //**************************************************

            float MmaxTmp = 0;
            // Same four fractions as in the 1001 branch, computed from _Car2.
            float TminTmp = 0;
            float DmaxTmp = 0;
            float SminTmp = 0;
            float A = 0;
            float B = 0;
            float E = 0;
            float T = 0;

            // nJiasu 0.5 gives A = 1.25, which is capped to a full bar.
            A = _player._Car2.nJiasu / 0.4f;

            if (A >= 1f)
            {
                TminTmp = 1.0f;
            }
            else
            {
                TminTmp = A;
            }

            // nMaxjiasu 900 gives B ≈ 1.29, which is also capped at 1.
            B = _player._Car2.nMaxjiasu / 700f;
            if (B >= 1.0f)
            {
                MmaxTmp = 1.0f;
            }
            else
            {
                MmaxTmp = B;
            }

            // danqi 3 gives E = 0.2.
            E = _player._Car2.nDanQiTime / 15f;
            if (E >= 1.0f)
            {
                DmaxTmp = 1.0f;
            }
            else
            {
                DmaxTmp = E;
            }

            // daodan 0.05 gives a bar of 0.95, matching the 95 shown above.
            T = _player._Car2.nDaoDanTime;
            if (T <= 0)
            {
                SminTmp = 1.0f;
            }
            else
            {
                SminTmp = 1.0f - T;
            }

            // These overwrite whatever _NowData held from an earlier visit to this screen.
            _player._NowData._Maxjiasu = MmaxTmp;
            _player._NowData._jiasu = TminTmp;
            _player._NowData._danqi = DmaxTmp;
            _player._NowData._daodan = SminTmp;

            // Level 1 costs 500 and level 4 costs 2000.
            float jiage_jiasu = _player._Car2.nItemLevel_jiasu * 500;
            jiasu_gold.text = jiage_jiasu.ToString();
            float jiage_Maxjiasu = _player._Car2.nItemLevel_Maxjiasu * 500;
            Maxjiasu_gold.text = jiage_Maxjiasu.ToString();
            float jiage_danqi = _player._Car2.nItemLevel_danqi * 500;
            danqi_gold.text = ((int)jiage_danqi).ToString();
            float jiage_daodan = _player._Car2.nItemLevel_daodan * 500;
            daodan_gold.text = ((int)jiage_daodan).ToString();

            // Bar widths for _Car2; _tiao1 still takes the Maxjiasu fraction, not jiasu.
            _tiao1.transform.localScale = new Vector3(MmaxTmp, 1, 1);
            _tiao2.transform.localScale = new Vector3(TminTmp, 1, 1);
            _tiao3.transform.localScale = new Vector3(DmaxTmp, 1, 1);
            _tiao4.transform.localScale = new Vector3(SminTmp, 1, 1);

            // Second bar set, same values.
            _tiao5.transform.localScale = new Vector3(MmaxTmp, 1, 1);
            _tiao6.transform.localScale = new Vector3(TminTmp, 1, 1);
            _tiao7.transform.localScale = new Vector3(DmaxTmp, 1, 1);
            _tiao8.transform.localScale = new Vector3(SminTmp, 1, 1);

            // Heading logo for the 1002 car.
            _biaoti.spriteName = "logo_baoshijie";

            // Car_2 is shown at y 0.32; the others are moved to y 200.
            Car_2.transform.localPosition = new Vector3(0, 0.32f, 0);
            Car_1.transform.localPosition = new Vector3(0, 200, 0);
            Car_3.transform.localPosition = new Vector3(0, 200, 0);
            Car_4.transform.localPosition = new Vector3(0, 200, 0);
            Car_5.transform.localPosition = new Vector3(0, 200, 0);
            Car_6.transform.localPosition = new Vector3(0, 200, 0);
        }
        // Branch for Id 1003: same steps, reading _Car3 and showing Car_3.
        if (_ID == 1003)//悍马
        {
            // Level labels from _Car3.
            LV_1.text = _player._Car3.nItemLevel_jiasu.ToString();
            LV_2.text = _player._Car3.nItemLevel_Maxjiasu.ToString();
            LV_3.text = _player._Car3.nItemLevel_danqi.ToString();
            LV_4.text = _player._Car3.nItemLevel_daodan.ToString();

            //******************获取升级前后数据***************
            float jiasuNow = 100f / (_player._Car3.nJiasu / 0.12f * 25);//加速度强化
            // With nJiasu 0.24, 0.48 / 0.24 = 2, which prints as 2.
            float jiasuNowRounded = float.Parse(jiasuNow.ToString("#0.00"));
            Label_Now_1.text = jiasuNowRounded.ToString();
            // Next level for 0.24 is 0.29, and 0.48 / 0.29 ≈ 1.655, shown as 1.66.
            float jiasuNew = 100f / ((_player._Car3.nJiasu + 0.05f) / 0.12f * 25);
            float jiasuNewRounded = float.Parse(jiasuNew.ToString("#0.00"));
            Label_New_1.text = jiasuNewRounded.ToString();

            // Maxjiasu is printed as stored; the next value adds 5.
            Label_Now_2.text = _player._Car3.nMaxjiasu.ToString();
            Label_New_2.text = (_player._Car3.nMaxjiasu + 5).ToString();

            float danqiNow = _player._Car3.nDanQiTime;//弹夹容量
            // danqi 14.96 rounds to 15.0 and prints as 15.
            float danqiNowRounded = float.Parse(danqiNow.ToString("#0.0"));
            Label_Now_3.text = danqiNowRounded.ToString();
            // Next danqi is 15.06, shown as 15.1.
            float danqiNew = _player._Car3.nDanQiTime + 0.1f;
            float danqiNewRounded = float.Parse(danqiNew.ToString("#0.0"));
            Label_New_3.text = danqiNewRounded.ToString();

            float daodanTime = _player._Car3.nDaoDanTime;//投弹数量
            int daodanNow = 0;
            // daodan 0.2 shows 100 - 20 = 80.
            if (daodanTime <= 0)
            {
                daodanNow = 100;
            }
            else
            {
                daodanNow = (int)(daodanTime * 100);
                daodanNow = 100 - daodanNow;
            }
            Label_Now_4.text = daodanNow.ToString();

            int daodanNew = 0;
            // Next level for 0.2 uses 0.15, showing 85.
            if (daodanTime - 0.05f <= 0)
            {
                daodanNew = 100;
            }
            else
            {
                daodanNew = (int)((daodanTime - 0.05f) * 100);
                daodanNew = 100 - daodanNew;
            }
            Label_New_4.text = daodanNew.ToString();
            //**************************************************

            float MmaxTmp = 0;
            float TminTmp = 0;
            float DmaxTmp = 0;
            float SminTmp = 0;
            float A = 0;
            float B = 0;
            float E = 0;
            float T = 0;

            // nJiasu 0.24 gives A = 0.6.
            A = _player._Car3.nJiasu / 0.4f;

            if (A >= 1f)
            {
                TminTmp = 1.0f;
            }
            else
            {
                TminTmp = A;
            }

            // nMaxjiasu 210 gives B = 0.3.
            B = _player._Car3.nMaxjiasu / 700f;
            if (B >= 1.0f)
            {
                MmaxTmp = 1.0f;
            }
            else
            {
                MmaxTmp = B;
            }

            // danqi 15 gives E = 1, already a full bar; anything larger is capped to 1.
            E = _player._Car3.nDanQiTime / 15f;
            if (E >= 1.0f)
            {
                DmaxTmp = 1.0f;
            }
            else
            {
                DmaxTmp = E;
            }

            // daodan 0.2 gives a bar of 0.8.
            T = _player._Car3.nDaoDanTime;
            if (T <= 0)
            {
                SminTmp = 1.0f;
            }
            else
            {
                SminTmp = 1.0f - T;
            }

            // The _Car3 fractions are stored on _NowData.
            _player._NowData._Maxjiasu = MmaxTmp;
            _player._NowData._jiasu = TminTmp;
            _player._NowData._danqi = DmaxTmp;
            _player._NowData._daodan = SminTmp;

            // Level 10 would cost 5000.
            float jiage_jiasu = _player._Car3.nItemLevel_jiasu * 500;
            jiasu_gold.text = jiage_jiasu.ToString();
            float jiage_Maxjiasu = _player._Car3.nItemLevel_Maxjiasu * 500;
            Maxjiasu_gold.text = jiage_Maxjiasu.ToString();
            float jiage_danqi = _player._Car3.nItemLevel_danqi * 500;
            danqi_gold.text = ((int)jiage_danqi).ToString();
            float jiage_daodan = _player._Car3.nItemLevel_daodan * 500;
            daodan_gold.text = ((int)jiage_daodan).ToString();

            // Bar widths for _Car3.
            _tiao1.transform.localScale = new Vector3(MmaxTmp, 1, 1);
            _tiao2.transform.localScale = new Vector3(TminTmp, 1, 1);
            _tiao3.transform.localScale = new Vector3(DmaxTmp, 1, 1);
            _tiao4.transform.localScale = new Vector3(SminTmp, 1, 1);

            // Second bar set, same values.
            _tiao5.transform.localScale = new Vector3(MmaxTmp, 1, 1);
            _tiao6.transform.localScale = new Vector3(TminTmp, 1, 1);
            _tiao7.transform.localScale = new Vector3(DmaxTmp, 1, 1);
            _tiao8.transform.localScale = new Vector3(SminTmp, 1, 1);

            // Heading logo for the 1003 car.
            _biaoti.spriteName = "logo_hummer";

            // Car_3 is shown at y 0.231; the others are moved to y 200.
            Car_3.transform.localPosition = new Vector3(0, 0.231f, 0);
            Car_1.transform.localPosition = new Vector3(0, 200, 0);
            Car_2.transform.localPosition = new Vector3(0, 200, 0);
            Car_4.transform.localPosition = new Vector3(0, 200, 0);
            Car_5.transform.localPosition = new Vector3(0, 200, 0);
            Car_6.transform.localPosition = new Vector3(0, 200, 0);
        }
        // Branch for Id 1004: same steps, reading _Car4 and showing Car_4.
        if (_ID == 1004)//奥迪
        {
            // Level labels from _Car4.
            LV_1.text = _player._Car4.nItemLevel_jiasu.ToString();
            LV_2.text = _player._Car4.nItemLevel_Maxjiasu.ToString();
            LV_3.text = _player._Car4.nItemLevel_danqi.ToString();
            LV_4.text = _player._Car4.nItemLevel_daodan.ToString();

            //******************获取升级前后数据***************
            float jiasuNow = 100f / (_player._Car4.nJiasu / 0.12f * 25);//加速度强化
            // With nJiasu 0.4, 0.48 / 0.4 = 1.2.
            float jiasuNowRounded = float.Parse(jiasuNow.ToString("#0.00"));
            Label_Now_1.text = jiasuNowRounded.ToString();
            // Next level for 0.4 is 0.45, and 0.48 / 0.45 ≈ 1.0667, shown as 1.07.
            float jiasuNew = 100f / ((_player._Car4.nJiasu + 0.05f) / 0.12f * 25);
            float jiasuNewRounded = float.Parse(jiasuNew.ToString("#0.00"));
            Label_New_1.text = jiasuNewRounded.ToString();

            // Maxjiasu is printed as stored; the next value adds 5.
            Label_Now_2.text = _player._Car4.nMaxjiasu.ToString();
            Label_New_2.text = (_player._Car4.nMaxjiasu + 5).ToString();

            float danqiNow = _player._Car4.nDanQiTime;//弹夹容量
            // danqi 10 prints as 10.
            float danqiNowRounded = float.Parse(danqiNow.ToString("#0.0"));
            Label_Now_3.text = danqiNowRounded.ToString();
            // Next danqi is 10.1.
            float danqiNew = _player._Car4.nDanQiTime + 0.1f;
            float danqiNewRounded = float.Parse(danqiNew.ToString("#0.0"));
            Label_New_3.text = danqiNewRounded.ToString();

            float daodanTime = _player._Car4.nDaoDanTime;//投弹数量
            int daodanNow = 0;
            // daodan 1 shows 100 - 100 = 0.
            if (daodanTime <= 0)
            {
                daodanNow = 100;
            }
            else
            {
                daodanNow = (int)(daodanTime * 100);
                daodanNow = 100 - daodanNow;
            }
            Label_Now_4.text = daodanNow.ToString();

            int daodanNew = 0;
            // Next level for 1 uses 0.95, showing 5.
            if (daodanTime - 0.05f <= 0)
            {
                daodanNew = 100;
            }
            else
            {
                daodanNew = (int)((daodanTime - 0.05f) * 100);
                daodanNew = 100 - daodanNew;
            }
            Label_New_4.text = daodanNew.ToString();
            //**************************************************

            float MmaxTmp = 0;
            float TminTmp = 0;
            float DmaxTmp = 0;
            float SminTmp = 0;
            float A = 0;
            float B = 0;
            float E = 0;
            float T = 0;

            // nJiasu 0.4 gives exactly A = 1, which takes the capped branch.
            A = _player._Car4.nJiasu / 0.4f;

            if (A >= 1f)
            {
                TminTmp = 1.0f;
            }
            else
            {
                TminTmp = A;
            }

            // nMaxjiasu 560 gives B = 0.8.
            B = _player._Car4.nMaxjiasu / 700f;
            if (B >= 1.0f)
            {
                MmaxTmp = 1.0f;
            }
            else
            {
                MmaxTmp = B;
            }

            // danqi 10 gives E ≈ 0.667.
            E = _player._Car4.nDanQiTime / 15f;
            if (E >= 1.0f)
            {
                DmaxTmp = 1.0f;
            }
            else
            {
                DmaxTmp = E;
            }

            // daodan 1 gives a bar of 0, which matches the 0 shown on Label_Now_4.
            T = _player._Car4.nDaoDanTime;
            if (T <= 0)
            {
                SminTmp = 1.0f;
            }
            else
            {
                SminTmp = 1.0f - T;
            }

            // The _Car4 fractions are stored on _NowData.
            _player._NowData._Maxjiasu = MmaxTmp;
            _player._NowData._jiasu = TminTmp;
            _player._NowData._danqi = DmaxTmp;
            _player._NowData._daodan = SminTmp;

            // Prices for _Car4; each is the level times 500.
            float jiage_jiasu = _player._Car4.nItemLevel_jiasu * 500;
            jiasu_gold.text = jiage_jiasu.ToString();
            float jiage_Maxjiasu = _player._Car4.nItemLevel_Maxjiasu * 500;
            Maxjiasu_gold.text = jiage_Maxjiasu.ToString();
            float jiage_danqi = _player._Car4.nItemLevel_danqi * 500;
            danqi_gold.text = ((int)jiage_danqi).ToString();
            float jiage_daodan = _player._Car4.nItemLevel_daodan * 500;
            daodan_gold.text = ((int)jiage_daodan).ToString();

            // Bar widths for _Car4.
            _tiao1.transform.localScale = new Vector3(MmaxTmp, 1, 1);
            _tiao2.transform.localScale = new Vector3(TminTmp, 1, 1);
            _tiao3.transform.localScale = new Vector3(DmaxTmp, 1, 1);
            _tiao4.transform.localScale = new Vector3(SminTmp, 1, 1);

            // Second bar set, same values.
            _tiao5.transform.localScale = new Vector3(MmaxTmp, 1, 1);
            _tiao6.transform.localScale = new Vector3(TminTmp, 1, 1);
            _tiao7.transform.localScale = new Vector3(DmaxTmp, 1, 1);
            _tiao8.transform.localScale = new Vector3(SminTmp, 1, 1);

            // Heading logo for the 1004 car.
            _biaoti.spriteName = "logo_audiu";

            // Car_4 is shown at y 0.26; the others are moved to y 200.
            Car_4.transform.localPosition = new Vector3(0, 0.26f, 0);
            Car_1.transform.localPosition = new Vector3(0, 200, 0);
            Car_2.transform.localPosition = new Vector3(0, 200, 0);
            Car_3.transform.localPosition = new Vector3(0, 200, 0);
            Car_5.transform.localPosition = new Vector3(0, 200, 0);
            Car_6.transform.localPosition = new Vector3(0, 200, 0);
        }
        // Branch for Id 1005: same steps, reading _Car5 and showing Car_5.
        if (_ID == 1005)//蓝博
        {
            // Level labels from _Car5.
            LV_1.text = _player._Car5.nItemLevel_jiasu.ToString();
            LV_2.text = _player._Car5.nItemLevel_Maxjiasu.ToString();
            LV_3.text = _player._Car5.nItemLevel_danqi.ToString();
            LV_4.text = _player._Car5.nItemLevel_daodan.ToString();

            //******************获取升级前后数据***************
            float jiasuNow = 100f / (_player._Car5.nJiasu / 0.12f * 25);//加速度强化
            // With nJiasu 0.3, 0.48 / 0.3 = 1.6.
            float jiasuNowRounded = float.Parse(jiasuNow.ToString("#0.00"));
            Label_Now_1.text = jiasuNowRounded.ToString();
            // Next level for 0.3 is 0.35, and 0.48 / 0.35 ≈ 1.371, shown as 1.37.
            float jiasuNew = 100f / ((_player._Car5.nJiasu + 0.05f) / 0.12f * 25);
            float jiasuNewRounded = float.Parse(jiasuNew.ToString("#0.00"));
            Label_New_1.text = jiasuNewRounded.ToString();

            // Maxjiasu is printed as stored; the next value adds 5.
            Label_Now_2.text = _player._Car5.nMaxjiasu.ToString();
            Label_New_2.text = (_player._Car5.nMaxjiasu + 5).ToString();

            float danqiNow = _player._Car5.nDanQiTime;//弹夹容量
            // danqi 8.44 rounds to 8.4.
            float danqiNowRounded = float.Parse(danqiNow.ToString("#0.0"));
            Label_Now_3.text = danqiNowRounded.ToString();
            // Next danqi is 8.54, shown as 8.5.
            float danqiNew = _player._Car5.nDanQiTime + 0.1f;
            float danqiNewRounded = float.Parse(danqiNew.ToString("#0.0"));
            Label_New_3.text = danqiNewRounded.ToString();

            float daodanTime = _player._Car5.nDaoDanTime;//投弹数量
            int daodanNow = 0;
            // Zero or less shows 100.
            if (daodanTime <= 0)
            {
                daodanNow = 100;
            }
            else
            {
                daodanNow = (int)(daodanTime * 100);
                daodanNow = 100 - daodanNow;
            }
            Label_Now_4.text = daodanNow.ToString();

            int daodanNew = 0;
            // A daodan already at 0.05 or below shows 100 for the next level too.
            if (daodanTime - 0.05f <= 0)
            {
                daodanNew = 100;
            }
            else
            {
                daodanNew = (int)((daodanTime - 0.05f) * 100);
                daodanNew = 100 - daodanNew;
            }
            Label_New_4.text = daodanNew.ToString();
            //**************************************************

            float MmaxTmp = 0;
            float TminTmp = 0;
            float DmaxTmp = 0;
            float SminTmp = 0;
            float A = 0;
            float B = 0;
            float E = 0;
            float T = 0;

            // nJiasu 0.3 gives A = 0.75.
            A = _player._Car5.nJiasu / 0.4f;

            if (A >= 1f)
            {
                TminTmp = 1.0f;
            }
            else
            {
                TminTmp = A;
            }

            // nMaxjiasu 700 gives exactly B = 1.
            B = _player._Car5.nMaxjiasu / 700f;
            if (B >= 1.0f)
            {
                MmaxTmp = 1.0f;
            }
            else
            {
                MmaxTmp = B;
            }

            // danqi 7.5 gives E = 0.5.
            E = _player._Car5.nDanQiTime / 15f;
            if (E >= 1.0f)
            {
                DmaxTmp = 1.0f;
            }
            else
            {
                DmaxTmp = E;
            }

            // daodan 0.25 gives a bar of 0.75.
            T = _player._Car5.nDaoDanTime;
            if (T <= 0)
            {
                SminTmp = 1.0f;
            }
            else
            {
                SminTmp = 1.0f - T;
            }

            // The _Car5 fractions are stored on _NowData.
            _player._NowData._Maxjiasu = MmaxTmp;
            _player._NowData._jiasu = TminTmp;
            _player._NowData._danqi = DmaxTmp;
            _player._NowData._daodan = SminTmp;

            // Prices for _Car5; each is the level times 500.
            float jiage_jiasu = _player._Car5.nItemLevel_jiasu * 500;
            jiasu_gold.text = jiage_jiasu.ToString();
            float jiage_Maxjiasu = _player._Car5.nItemLevel_Maxjiasu * 500;
            Maxjiasu_gold.text = jiage_Maxjiasu.ToString();
            float jiage_danqi = _player._Car5.nItemLevel_danqi * 500;
            danqi_gold.text = ((int)jiage_danqi).ToString();
            float jiage_daodan = _player._Car5.nItemLevel_daodan * 500;
            daodan_gold.text = ((int)jiage_daodan).ToString();

            // Bar widths for _Car5.
            _tiao1.transform.localScale = new Vector3(MmaxTmp, 1, 1);
            _tiao2.transform.localScale = new Vector3(TminTmp, 1, 1);
            _tiao3.transform.localScale = new Vector3(DmaxTmp, 1, 1);
            _tiao4.transform.localScale = new Vector3(SminTmp, 1, 1);

            // Second bar set, same values.
            _tiao5.transform.localScale = new Vector3(MmaxTmp, 1, 1);
            _tiao6.transform.localScale = new Vector3(TminTmp, 1, 1);
            _tiao7.transform.localScale = new Vector3(DmaxTmp, 1, 1);
            _tiao8.transform.localScale = new Vector3(SminTmp, 1, 1);

            // Heading logo for the 1005 car.
            _biaoti.spriteName = "logo_lanbo";

            // Car_5 is shown at y 0.221; the others are moved to y 200.
            Car_5.transform.localPosition = new Vector3(0, 0.221f, 0);
            Car_1.transform.localPosition = new Vector3(0, 200, 0);
            Car_2.transform.localPosition = new Vector3(0, 200, 0);
            Car_3.transform.localPosition = new Vector3(0, 200, 0);
            Car_4.transform.localPosition = new Vector3(0, 200, 0);
            Car_6.transform.localPosition = new Vector3(0, 200, 0);

        }
        // Branch for Id 1006: same steps, reading _Car6 and showing Car_6.
        if (_ID == 1006)//法拉利
        {
            // Level labels from _Car6.
            LV_1.text = _player._Car6.nItemLevel_jiasu.ToString();
            LV_2.text = _player._Car6.nItemLevel_Maxjiasu.ToString();
            LV_3.text = _player._Car6.nItemLevel_danqi.ToString();
            LV_4.text = _player._Car6.nItemLevel_daodan.ToString();

            //******************获取升级前后数据***************
            float jiasuNow = 100f / (_player._Car6.nJiasu / 0.12f * 25);//加速度强化
            // With nJiasu 0.6, 0.48 / 0.6 = 0.8.
            float jiasuNowRounded = float.Parse(jiasuNow.ToString("#0.00"));
            Label_Now_1.text = jiasuNowRounded.ToString();
            // Next level for 0.6 is 0.65, and 0.48 / 0.65 ≈ 0.738, shown as 0.74.
            float jiasuNew = 100f / ((_player._Car6.nJiasu + 0.05f) / 0.12f * 25);
            float jiasuNewRounded = float.Parse(jiasuNew.ToString("#0.00"));
            Label_New_1.text = jiasuNewRounded.ToString();

            // Maxjiasu is printed as stored; the next value adds 5.
            Label_Now_2.text = _player._Car6.nMaxjiasu.ToString();
            Label_New_2.text = (_player._Car6.nMaxjiasu + 5).ToString();

            float danqiNow = _player._Car6.nDanQiTime;//弹夹容量
            // danqi is rounded to one decimal for display only; the bar below uses the unrounded
            // value.
            float danqiNowRounded = float.Parse(danqiNow.ToString("#0.0"));
            Label_Now_3.text = danqiNowRounded.ToString();
            // Next danqi is the stored value plus 0.1, then rounded.
            float danqiNew = _player._Car6.nDanQiTime + 0.1f;
            float danqiNewRounded = float.Parse(danqiNew.ToString("#0.0"));
            Label_New_3.text = danqiNewRounded.ToString();

            float daodanTime = _player._Car6.nDaoDanTime;//投弹数量
            int daodanNow = 0;
            // daodan 0.1 shows 90.
            if (daodanTime <= 0)
            {
                daodanNow = 100;
            }
            else
            {
                daodanNow = (int)(daodanTime * 100);
                daodanNow = 100 - daodanNow;
            }
            Label_Now_4.text = daodanNow.ToString();

            int daodanNew = 0;
            // Next level for 0.1 uses 0.05, showing 95.
            if (daodanTime - 0.05f <= 0)
            {
                daodanNew = 100;
            }
            else
            {
                daodanNew = (int)((daodanTime - 0.05f) * 100);
                daodanNew = 100 - daodanNew;
            }
            Label_New_4.text = daodanNew.ToString();
            //**************************************************

            float MmaxTmp = 0;
            float TminTmp = 0;
            float DmaxTmp = 0;
            float SminTmp = 0;
            float A = 0;
            float B = 0;
            float E = 0;
            float T = 0;

            // nJiasu 0.6 gives A = 1.5, which is capped to 1.
            A = _player._Car6.nJiasu / 0.4f;

            if (A >= 1f)
            {
                TminTmp = 1.0f;
            }
            else
            {
                TminTmp = A;
            }

            // Maxjiasu over 700, capped at 1.
            B = _player._Car6.nMaxjiasu / 700f;
            if (B >= 1.0f)
            {
                MmaxTmp = 1.0f;
            }
            else
            {
                MmaxTmp = B;
            }

            // danqi over 15, capped at 1.
            E = _player._Car6.nDanQiTime / 15f;
            if (E >= 1.0f)
            {
                DmaxTmp = 1.0f;
            }
            else
            {
                DmaxTmp = E;
            }

            // daodan 0.1 gives a bar of 0.9.
            T = _player._Car6.nDaoDanTime;
            if (T <= 0)
            {
                SminTmp = 1.0f;
            }
            else
            {
                SminTmp = 1.0f - T;
            }

            // The _Car6 fractions are stored on _NowData.
            _player._NowData._Maxjiasu = MmaxTmp;
            _player._NowData._jiasu = TminTmp;
            _player._NowData._danqi = DmaxTmp;
            _player._NowData._daodan = SminTmp;

            // Prices for _Car6; each is the level times 500.
            float jiage_jiasu = _player._Car6.nItemLevel_jiasu * 500;
            jiasu_gold.text = jiage_jiasu.ToString();
            float jiage_Maxjiasu = _player._Car6.nItemLevel_Maxjiasu * 500;
            Maxjiasu_gold.text = jiage_Maxjiasu.ToString();
            float jiage_danqi = _player._Car6.nItemLevel_danqi * 500;
            danqi_gold.text = ((int)jiage_danqi).ToString();
            float jiage_daodan = _player._Car6.nItemLevel_daodan * 500;
            daodan_gold.text = ((int)jiage_daodan).ToString();

            // Bar widths for _Car6.
            _tiao1.transform.localScale = new Vector3(MmaxTmp, 1, 1);
            _tiao2.transform.localScale = new Vector3(TminTmp, 1, 1);
            _tiao3.transform.localScale = new Vector3(DmaxTmp, 1, 1);
            _tiao4.transform.localScale = new Vector3(SminTmp, 1, 1);

            // Second bar set, same values.
            _tiao5.transform.localScale = new Vector3(MmaxTmp, 1, 1);
            _tiao6.transform.localScale = new Vector3(TminTmp, 1, 1);
            _tiao7.transform.localScale = new Vector3(DmaxTmp, 1, 1);
            _tiao8.transform.localScale = new Vector3(SminTmp, 1, 1);

            // Heading logo for the 1006 car.
            _biaoti.spriteName = "logo_falali";

            // Car_6 is shown at y 0.226; the others are moved to y 200.
            Car_6.transform.localPosition = new Vector3(0, 0.226f, 0);
            Car_1.transform.localPosition = new Vector3(0, 200, 0);
            Car_2.transform.localPosition = new Vector3(0, 200, 0);
            Car_3.transform.localPosition = new Vector3(0, 200, 0);
            Car_4.transform.localPosition = new Vector3(0, 200, 0);
            Car_5.transform.localPosition = new Vector3(0, 200, 0);
        }
    }
}
