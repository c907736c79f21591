/*
 * Runs a two-half match clock. Update advances timer while a half is active and publishes it,
 * scaled and rounded, through static calc_time. A half ends only once
 * InGameState_Script.goal_score_bool is false: the first sets half_time_bool1 and the second sets
 * finish_game.
 */
using UnityEngine;

public class timeee : MonoBehaviour {



	float timer=0;
	public static float calc_time=0;


	
	public static bool half_time_bool1;
	public GameObject dress_room;


	bool once_bool;
	bool once2_bool;
	bool first_half;
	bool second_half;
	public static bool finish_game;


	int half_minutes;
	int second_half_minutes;

	float division_val;

	// Use this for initialization
	void Start () {
		finish_game=false;
		second_half_minutes=0;
		first_half=true;
		second_half=false;

		once_bool=true;
		once2_bool=true;
		half_time_bool1=false;
		dress_room.SetActive(false);


		// The stored half_minute choice sets the real seconds per half and the clock divisor; for
		// example, 1 gives 60 s, and at timer 30 the clock shows 30/1.33 = 22.56.
		if(PlayerPrefs.GetInt("half_minute")==1)
		{
			division_val=1.33f;
			print("1111111   minute half");
			half_minutes=60;
		}
		if(PlayerPrefs.GetInt("half_minute")==2)
		{
			print("2222  minute half");
			division_val=2.66f;
			half_minutes=120;
		}
		if(PlayerPrefs.GetInt("half_minute")==3)
		{
			print("33333333  minute half");
			half_minutes=180;
			division_val=4.00f;
		}
		if(PlayerPrefs.GetInt("half_minute")==4)
		{
			print("444444  minute half");
			half_minutes=240;
			division_val=5.33f;
		}
		if(PlayerPrefs.GetInt("half_minute")==10)
		{
			print("10000  minute half");
			half_minutes=600;
			division_val=13.32f;
		}


	}
	
	// Update is called once per frame
	void Update () {
		
	
		if(first_half==true)
		{
			
			timer += Time.deltaTime;

			if(timer<half_minutes)
			{
				calc_time=timer/division_val;
				// Rounds to two decimals: 22.5564 × 100 = 2255.64, which rounds to 2256 and gives
				// 22.56.
				calc_time= Mathf.Round(calc_time*100)/100;
			}
			else
			{
				// Past the limit, the clock keeps counting while goal_score_bool is true, so the
				// half cannot end in that state.
				if(InGameState_Script.goal_score_bool==true )
				{
					
					calc_time=timer/division_val;
					calc_time= Mathf.Round(calc_time*100)/100;
					
				}
				
				
				
				if(InGameState_Script.goal_score_bool==false)
				{
					
					
					half_time_bool1=true;
					// Defers the switch to the second half to false_it; nothing here clears
					// half_time_bool1 afterwards.
					Invoke("false_it",0.0f);
					
				}
				
				
				
				
			}
		}
		
		
		
		
		if(second_half==true)
		{
			
			timer += Time.deltaTime;

			if(timer<second_half_minutes)
			{
				calc_time=timer/division_val;
				calc_time= Mathf.Round(calc_time*100)/100;
				
			}
			else
			{
				if(InGameState_Script.goal_score_bool==false)
				{
					finish_game=true;
				}
				if(InGameState_Script.goal_score_bool==true )
				{
					
					calc_time=timer/division_val;
					calc_time= Mathf.Round(calc_time*100)/100;
				}
			}
		}
		
		
	}
	void false_it()
	{
		first_half=false;
		second_half=true;
		dress_room.SetActive(false);
		
		// The second half counts on from the first half's limit and ends at double it, for example
		// 60 to 120 s.
		timer=half_minutes;
		
		second_half_minutes=half_minutes*2;
	}
	
	
	
	
	
	void OnGUI()
	{
	}
}
