/*
 * Runs a paid upgrade screen: OnDaodan charges gold for the current car, then refreshes labels and
 * animates two bars. The car is picked by Player.Id, where ids 1001 to 1006 map to _Car1 through
 * _Car6 and any other Id does nothing. UpGold writes the gold balance, level, next price and the
 * now and next percentages into labels. SetShuXing tweens the bars from the value stored in
 * player._NowData._daodan to one derived from nDaoDanTime, then saves that target back.
 * OnInitAction runs 0.2 seconds after a purchase through Invoke, which finds it by name, so
 * renaming the method breaks that call.
 */
using UnityEngine;

public class Daodan : MonoBehaviour {

	
	/// <summary>
	/// Both bars always get the same values; the x scale carries a 0 to 1 value and y stays at 1.
	/// </summary>
	public UISprite _tiao4;
	public TweenScale _tiao4Scale;	
	public UISprite _tiao8;
	public TweenScale _tiao8Scale;
	
	/// <summary>
	/// gold shows player._gold, while LV_4, Label_Now_4, Label_New_4 and daodan_gold are filled
	/// only by UpGold.
	/// </summary>
	public UILabel gold;
	public UILabel LV_4;
	public UILabel Label_Now_4;
	public UILabel Label_New_4;
	public UILabel daodan_gold;
	
	/// <summary>
	/// Moved to its parent's origin when a purchase can't be paid.
	/// </summary>
	public UIPanel chongzhi;
	
	public void  OnDaodan (){
		
   	 	Player   player =Player.GetInstance();
		
     if (player.Id==1001)
    {
		  // The price is read before Car_level runs, as nItemLevel_daodan times 500; for example,
		  // level 3 costs 1500.
		  int cost=player._Car1.nItemLevel_daodan *500;   
 		bool paid =player.UseGold(cost);		

		    	// Only a true result from UseGold leads to Car_level(id, 4) and a screen refresh.
		    	// UpGold and SetShuXing come after Car_level so they read the values it leaves.
		    	if (paid  )
		    	{
		    	player.Car_level(1001,4);
			    UpGold(1001);
			    // The delay equals the 0.2 second tween duration set in SetShuXing, so
			    // OnInitAction runs once those tweens have had their time.
			    Invoke("OnInitAction",0.2f);
		        SetShuXing(1001);
		    }	
		    	else
		    	{
					// A failed payment leaves the car as it was and only places the chongzhi panel
					// at local (0,0,0).
					chongzhi.transform.localPosition= new Vector3(0,0,0);
		    	}
    }
    
    else if (player.Id==1002)
    {
		  int cost=player._Car2.nItemLevel_daodan *500;        
 		bool paid =player.UseGold(cost);
			
		    	if (paid  )
		    	{
		    	player.Car_level(1002,4);
			    UpGold(1002);
				Invoke("OnInitAction",0.2f);
				       SetShuXing(1002);
		    }	
		    	else
		    	{
	   				chongzhi.transform.localPosition= new Vector3(0,0,0);
		    	}
    }
    
    else if (player.Id==1003)
    {
		  int cost=player._Car3.nItemLevel_daodan *500;       
 		bool paid =player.UseGold(cost);
		     	if (paid  )
		    	{
		    	player.Car_level(1003,4);
			    UpGold(1003);
				Invoke("OnInitAction",0.2f);
				SetShuXing(1003);
		    }	
		    	else
		    	{
	   				chongzhi.transform.localPosition= new Vector3(0,0,0);
		    	}
    }
    
    else if (player.Id==1004)
    {
		  int cost=player._Car4.nItemLevel_daodan *500;       
 		bool paid =player.UseGold(cost);
     	if (paid  )
    	{
    	player.Car_level(1004,4);
	    UpGold(1004);
		Invoke("OnInitAction",0.2f);
        SetShuXing(1004);
    }	
    	else
    	{
  chongzhi.transform.localPosition= new Vector3(0,0,0);
    	}
    }
    
    else if (player.Id==1005)
    {
		  int cost=player._Car5.nItemLevel_daodan *500;       
 		bool paid =player.UseGold(cost);
    	if (paid  )
    	{
    	player.Car_level(1005,4);
	    UpGold(1005);
		Invoke("OnInitAction",0.2f);
        SetShuXing(1005);
    }	
    	else
    	{
  chongzhi.transform.localPosition= new Vector3(0,0,0);
    	}
    }
    
    else if (player.Id==1006)
    {
		  int cost=player._Car6.nItemLevel_daodan *500;       
 		bool paid =player.UseGold(cost);
     	if (paid  )
    	{
    	player.Car_level(1006,4);
	    UpGold(1006);
		Invoke("OnInitAction",0.2f);      
        SetShuXing(1006);
    }	
    	else
    	{
  chongzhi.transform.localPosition= new Vector3(0,0,0);
    	}
    }
    
    
 	}
 	
 	
 	  
    /// <summary>
    /// Runs after the purchase, so the gold label shows the balance left after UseGold and the
    /// other labels describe the next step.
    /// </summary>
    void   UpGold(int id )//升级UI变化
    {
     	Player   player =Player.GetInstance();	
     	gold.text=player._gold.ToString ();  
     	
     	 // Every id branch repeats the same steps on its own car. An id outside 1001 to 1006
     	 // updates only the gold label.
     	 if (id==1001)
    {	
		    LV_4.text=player._Car1.nItemLevel_daodan.ToString ();      
		 
		    // Shows the price the next OnDaodan call will charge, using the same formula.
		    int cost=player._Car1.nItemLevel_daodan *500;          
		    daodan_gold.text=cost.ToString ();       
		  
		    // nDaoDanTime is shown as 100 minus its hundredths, or 100 when it is zero or below.
		    // For example, 0.3 gives 70. The int cast drops any fraction.
		    int daodanNow=0;
		    if (player._Car1.nDaoDanTime<=0)
		    {
		   daodanNow=100;
		    }
		    
		    else 
		    {
		    daodanNow=(int)(player._Car1.nDaoDanTime*100);
		    daodanNow=100-daodanNow;
		    }
		    
		    Label_Now_4.text=daodanNow.ToString () ;   

		    
		    // The next value assumes nDaoDanTime drops by 0.05. For example, 0.3 becomes 0.25,
		    // which shows 75; at 0.05 or less the label shows 100.
		    int daodanNew=0;
		    if (player._Car1.nDaoDanTime-0.05f<=0)
		    {
		    daodanNew=100;
		    }
		    
		    else 
		    {
		    daodanNew=(int)((player._Car1.nDaoDanTime-0.05f)*100);
		    daodanNew=100-daodanNew;
		    }
		    
		    
		    Label_New_4.text=daodanNew.ToString () ;   
    }
    
    
    else if (id==1002)
    {
		    LV_4.text=player._Car2.nItemLevel_daodan.ToString ();      
		 
		    int cost=player._Car2.nItemLevel_daodan *500;          
		    daodan_gold.text=cost.ToString ();       
		  
		    int daodanNow=0;
		    if (player._Car2.nDaoDanTime<=0)
		    {
		   daodanNow=100;
		    }
		    
		    else 
		    {
		    	  	
		    daodanNow=(int)(player._Car2.nDaoDanTime*100);
		    daodanNow=100-daodanNow;
		    }
		    
		    Label_Now_4.text=daodanNow.ToString () ;   //第一个

		    int daodanNew=0;
		    if (player._Car2.nDaoDanTime-0.05f<=0)
		    {
		    daodanNew=100;
		    }
		    
		    else 
		    {
		    	  	
		    daodanNew=(int)((player._Car2.nDaoDanTime-0.05f)*100);
		    daodanNew=100-daodanNew;
		    }
		    
		    Label_New_4.text=daodanNew.ToString () ;   
    }
    
    
     else if (id==1003 )
    {
		    LV_4.text=player._Car3.nItemLevel_daodan.ToString ();      
		 
		    int cost=player._Car3.nItemLevel_daodan *500;          
		    daodan_gold.text=cost.ToString ();       
		  
		    int daodanNow=0;
		    if (player._Car3.nDaoDanTime<=0)
		    {
		   daodanNow=100;
		    }
		    
		    else 
		    {
		    	  
		    	  	
		    daodanNow=(int)(player._Car3.nDaoDanTime*100);
		    daodanNow=100-daodanNow;
		    }
		    
		    Label_Now_4.text=daodanNow.ToString () ;   //第一个

		    int daodanNew=0;
		    if (player._Car3.nDaoDanTime-0.05f<=0)
		    {
		    daodanNew=100;
		    }
		    
		    else 
		    {
		    	  	
		    daodanNew=(int)((player._Car3.nDaoDanTime-0.05f)*100);
		    daodanNew=100-daodanNew;
		    }
		    
		    Label_New_4.text=daodanNew.ToString () ;   	
    }
    
    
  
	    else if (id==1004 )
    {
		    LV_4.text=player._Car4.nItemLevel_daodan.ToString ();      
		 
		    int cost=player._Car4.nItemLevel_daodan *500;          
		    daodan_gold.text=cost.ToString ();       
		  
		    int daodanNow=0;
		    if (player._Car4.nDaoDanTime<=0)
		    {
		   daodanNow=100;
		    }
		    
		    else 
		    {
		    	  	
		    daodanNow=(int)(player._Car4.nDaoDanTime*100);
		    daodanNow=100-daodanNow;
		    }
		    
		    Label_Now_4.text=daodanNow.ToString () ;   //第一个

		    int daodanNew=0;
		    if (player._Car4.nDaoDanTime-0.05f<=0)
		    {
		    daodanNew=100;
		    }
		    
		    else 
		    {
		    	  	
		    daodanNew=(int)((player._Car4.nDaoDanTime-0.05f)*100);
		    daodanNew=100-daodanNew;
		    }
		    
		    Label_New_4.text=daodanNew.ToString () ;   
    }
    
    
  else if (id==1005 )
    {
		    LV_4.text=player._Car5.nItemLevel_daodan.ToString ();      
		 
		    int cost=player._Car5.nItemLevel_daodan *500;          
		    daodan_gold.text=cost.ToString ();       	  
		    int daodanNow=0;
		    if (player._Car5.nDaoDanTime<=0)
		    {
		   daodanNow=100;
		    }
		    
		    else 
		    {
	
		    	  	
		    daodanNow=(int)(player._Car5.nDaoDanTime*100);
		    daodanNow=100-daodanNow;
		    }
		    
		    Label_Now_4.text=daodanNow.ToString () ;   //第一个

		    int daodanNew=0;
		    if (player._Car5.nDaoDanTime-0.05f<=0)
		    {
		    daodanNew=100;
		    }
		    
		    else 
		    {
		    	  	
		    daodanNew=(int)((player._Car5.nDaoDanTime-0.05f)*100);
		    daodanNew=100-daodanNew;
		    }
		    
		    Label_New_4.text=daodanNew.ToString () ;   
    }
    
   else if (id==1006 )
    {
		    LV_4.text=player._Car6.nItemLevel_daodan.ToString ();      
		 
		    int cost=player._Car6.nItemLevel_daodan *500;          
		    daodan_gold.text=cost.ToString ();       
		  
		    int daodanNow=0;
		    if (player._Car6.nDaoDanTime<=0)
		    {
		   daodanNow=100;
		    }
		    
		    else 
		    {
		    	  	
		    daodanNow=(int)(player._Car6.nDaoDanTime*100);
		    daodanNow=100-daodanNow;
		    }
		    
		    Label_Now_4.text=daodanNow.ToString () ;   //第一个

		    int daodanNew=0;
		    if (player._Car6.nDaoDanTime-0.05f<=0)
		    {
		    daodanNew=100;
		    }
		    
		    else 
		    {
		    	  	
		    daodanNew=(int)((player._Car6.nDaoDanTime-0.05f)*100);
		    daodanNew=100-daodanNew;
		    }
		    
		    Label_New_4.text=daodanNew.ToString () ;   
    }
   	  	
    }
    
    
	/// <summary>
	/// Both bars are first set to the stored value, so each tween visibly starts from there.
	/// </summary>
	void SetShuXing(int ID )//数值动画
{

	Player player=Player.GetInstance();
  float oldC=player._NowData._daodan ; 		
	_tiao4.transform.localScale=new Vector3(oldC,1,1);
  _tiao8.transform.localScale=new Vector3(oldC,1,1);   
    
 
 	   // Only _temp._daodan is used, as the target; the rest of the new CarData is ignored.
 	   CarData	_temp;     
     _temp=new CarData();  
     
	// The target is 1 minus nDaoDanTime, or 1 when the time is zero or below; for example, 0.3
	// gives 0.7. An id outside the list leaves the target at whatever a new CarData holds.
	if (ID==1001) 
	{
	float time=player._Car1.nDaoDanTime ;
	if (time<=0 )
	{
	_temp._daodan=1;
	}
	else 
	{
	_temp._daodan=(1-time);
	}	
	}
	else if (ID==1002)
	{
	float time=player._Car2.nDaoDanTime ;
	if (time<=0 )
	{
	_temp._daodan=1;
	}
	else 
	{
	_temp._daodan=(1-time);
	} 		
	}
	
	else if (ID==1003)
	{
	float time=player._Car3.nDaoDanTime;
	if (time<=0 )
	{
	_temp._daodan=1;
	}
	else 
	{
	_temp._daodan=(1-time);
	}
	}
	
	else if (ID==1004)
	{
	float time=player._Car4.nDaoDanTime;
	if (time<=0 )
	{
	_temp._daodan=1;
	}
	else 
	{
	_temp._daodan=(1-time);
	}
	}
	
	else if (ID==1005)
	{
	float time=player._Car5.nDaoDanTime;
	if (time<=0 )
	{
	_temp._daodan=1;
	}
	else 
	{
	_temp._daodan=(1-time);
	}
	}
	
	else if (ID==1006)
	{
	float time=player._Car6.nDaoDanTime;
	if (time<=0 )
	{
	_temp._daodan=1;
	}
	else 
	{
	_temp._daodan=(1-time);
	} 		
	}

// The old value must be read before the end of this method overwrites it, or from and to would be
// equal and the bar would not move.
float from =player._NowData._daodan;  	
  float to=_temp._daodan;  	
  
  // x runs from the old value to the target over 0.2 seconds, and the tween is restarted forward
  // on each call.
  _tiao4Scale.from= new Vector3(from,1,0);
	_tiao4Scale.to= new Vector3(to,1,1);
	_tiao4Scale.duration=0.2f ;	
	_tiao4Scale.PlayForward();	
	
	
 // The second bar gets exactly the same tween, so the two bars stay in step.
 _tiao8Scale.from= new Vector3(from,1,0);
	_tiao8Scale.to= new Vector3(to,1,1);
	_tiao8Scale.duration=0.2f ;	
   _tiao8Scale.PlayForward();	
   
   // Stored last, so the next SetShuXing or OnInitAction call starts from this target.
   player._NowData._daodan=_temp._daodan ;  

	
}

 /// <summary>
 /// Both ends are the stored value, so playing in reverse over 0.01 seconds settles both bars at
 /// the value SetShuXing saved.
 /// </summary>
 void OnInitAction()  //数值恢复
    {
		Player player=Player.GetInstance();	
  float oldC=player._NowData._daodan ; 		
  float nowC=player._NowData._daodan ; 		
  	_tiao4Scale.from= new Vector3(oldC,1,0);
	_tiao4Scale.to= new Vector3(nowC,1,1);
	_tiao4Scale.duration=0.01f ;	
	_tiao4Scale.PlayReverse();	
	
	
 _tiao8Scale.from= new Vector3(oldC,1,0);
	_tiao8Scale.to= new Vector3(nowC,1,1);
	_tiao8Scale.duration=0.01f ;	
   _tiao8Scale.PlayReverse();	
 
 

    
    }
    
    
}
