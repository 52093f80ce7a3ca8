/*
 * Cycles four traffic-light approaches, A to D, in a fixed loop by switching lamp GameObjects on
 * and off in FixedUpdate. One timer and four flags decide which approach is in control. Each
 * approach gets 12 seconds: 4 with every red lit, 4 of its own yellow, then 4 of its own green
 * while the other three stay red. It then hands control to the next approach. After the lamps are
 * set, each approach's red lamp state is copied into two bools on that approach's Animator.
 */
using UnityEngine;

public class ControllderTrafficLightsAll : MonoBehaviour {

	/// <summary>
	/// Three lamps per approach, and the set without a suffix belongs to approach A. The B, C and D
	/// lamps are switched without null checks, so every one must be assigned.
	/// </summary>
	public GameObject LightRed, LightYellow, LightGreen,LightRedB, LightYellowB, LightGreenB,LightRedC, LightYellowC, LightGreenC,LightRedD, LightYellowD, LightGreenD;
	/// <summary>
	/// Static, so every instance shares it. It is true during the first 4 seconds of whichever
	/// approach is active, when all reds are lit, and false during yellow and green.
	/// </summary>
	public static bool BoolRedLight=false;
	/// <summary>
	/// Seconds into the active approach's 12-second cycle. It goes back to 0 at each handover.
	/// </summary>
	private float TrafficLightsTimer;
	public Animator animRedSignalCollider;
	public Animator animRedSignalColliderB;
	public Animator animRedSignalColliderC;
	public Animator animRedSignalColliderD;
	/// <summary>
	/// Exactly one of these is true at a time: Start sets only A, and each handover sets one flag
	/// and clears the other three.
	/// </summary>
	private bool BoolGreenA;
	private bool BoolGreenB;
	private bool BoolGreenC;
	private bool BoolGreenD;
	// Use this for initialization
	void Start () 
	{
		// Approach A goes first. Its lamps start dark if all three are assigned, and B, C and D
		// keep their scene state until FixedUpdate sets them.
		BoolGreenA = true;
		BoolGreenB = false;
		BoolGreenC = false;
		BoolGreenD = false;
		if(LightRed!=null && LightYellow!=null && LightGreen!=null)
		{
			LightRed.SetActive(false);
			LightYellow.SetActive(false);
			LightGreen.SetActive(false);
		}
		TrafficLightsTimer = 0.0f;
	}
	
	// Update is called once per frame
	void Update () 
	{
	
	}

	void FixedUpdate()
	{
		// Inside FixedUpdate, Time.deltaTime returns the fixed physics step, so the timer grows by
		// that interval on each call.
		TrafficLightsTimer+=Time.deltaTime;

		// The four approach blocks are separate ifs, not an else chain. A handover from A, B or C
		// therefore runs the next block's red branch in the same call, with the timer at 0. D's
		// handover to A only takes effect on the next call, because A's block has already run.
		if (BoolGreenA)
		{
			// From 0 to 4 s every red is on, giving an all-red interval before this approach
			// changes.
			if (TrafficLightsTimer <= 4)
			{
				if (LightRed != null)
				{
					BoolRedLight = true;
					LightRed.SetActive(true);
					LightYellow.SetActive(false);
					LightGreen.SetActive(false);
					LightRedB.SetActive(true);
					LightRedC.SetActive(true);
					LightRedD.SetActive(true);
				}

			}
			else if (TrafficLightsTimer > 4 && TrafficLightsTimer <= 8)
			{
				if (LightYellow != null)
				{
					// For example, at timer 5.0 A shows yellow and its red goes off. B's green
					// lamp is also cleared, while the other reds keep what the red branch set.
					BoolRedLight = false;
					LightRed.SetActive(false);
					LightYellow.SetActive(true);
					LightGreen.SetActive(false);
					LightGreenB.SetActive(false);
				}
			}
			else if (TrafficLightsTimer > 8 && TrafficLightsTimer <= 12)
			{
				// From 8 to 12 s A is green and the other three are forced red.
				if (LightGreen != null)
				{
					BoolRedLight = false;
					LightRed.SetActive(false);
					LightYellow.SetActive(false);
					LightGreen.SetActive(true);
					LightRedB.SetActive(true);
					LightRedC.SetActive(true);
					LightRedD.SetActive(true);
				}
			}
			// Past 12 s, A turns red again, the timer restarts and control passes to B. The timer
			// only grows in whole steps, so green can run a fraction of a step past 12 s before
			// this fires.
			if(TrafficLightsTimer > 12)
			{
					LightRed.SetActive(true);
					LightGreen.SetActive(false);
					TrafficLightsTimer = 0.0f;
					BoolGreenB = true;
					BoolGreenA = false;
					BoolGreenC = false;
					BoolGreenD = false;			
				}
		}
		
		// B follows the same sequence: its yellow clears C's green, and its green forces A, C and
		// D red.
		if (BoolGreenB)
		{
			if (TrafficLightsTimer <= 4)
			{
				if (LightRed != null)
				{
					BoolRedLight = true;
					LightRedB.SetActive(true);
					LightYellowB.SetActive(false);
					LightGreenB.SetActive(false);
					LightRed.SetActive(true);
					LightRedC.SetActive(true);
					LightRedD.SetActive(true);
				}
			}
			else if (TrafficLightsTimer > 4 && TrafficLightsTimer <= 8)
			{
				if (LightYellow != null)
				{
					BoolRedLight = false;
					LightRedB.SetActive(false);
					LightYellowB.SetActive(true);
					LightGreenB.SetActive(false);
					LightGreenC.SetActive(false);
				}
			}
			else if (TrafficLightsTimer > 8 && TrafficLightsTimer <= 12)
			{
				if (LightGreen != null)
				{
					BoolRedLight = false;
					LightRedB.SetActive(false);
					LightYellowB.SetActive(false);
					LightGreenB.SetActive(true);
					LightRed.SetActive(true);
					LightRedC.SetActive(true);
					LightRedD.SetActive(true);
				}
			}
			if(TrafficLightsTimer > 12)
			{
					LightRedB.SetActive(true);
					LightGreenB.SetActive(false);
					TrafficLightsTimer = 0.0f;
					BoolGreenC = true;
					BoolGreenB = false;
					BoolGreenA = false;
					BoolGreenD = false;
				
			}
		}

		// C mirrors B, and its yellow clears D's green.
		if (BoolGreenC)
		{
			if (TrafficLightsTimer <= 4)
			{
				if (LightRed != null)
				{
					BoolRedLight = true;
					LightRedC.SetActive(true);
					LightYellowC.SetActive(false);
					LightGreenC.SetActive(false);
					LightRed.SetActive(true);
					LightRedB.SetActive(true);
					LightRedD.SetActive(true);
				}

			}
			else if (TrafficLightsTimer > 4 && TrafficLightsTimer <= 8)
			{
				if (LightYellow != null)
				{
					BoolRedLight = false;
					LightRedC.SetActive(false);
					LightYellowC.SetActive(true);
					LightGreenC.SetActive(false);
					LightGreenD.SetActive(false);
				}

			}
			else if (TrafficLightsTimer > 8 && TrafficLightsTimer <= 12)
			{
				if (LightGreen != null)
				{
					BoolRedLight = false;
					LightRedC.SetActive(false);
					LightYellowC.SetActive(false);
					LightGreenC.SetActive(true);
					LightRed.SetActive(true);
					LightRedB.SetActive(true);
					LightRedD.SetActive(true);
				}

			}
			if(TrafficLightsTimer > 12)
			{
					LightRedC.SetActive(true);
					LightGreenC.SetActive(false);
					TrafficLightsTimer = 0.0f;
					BoolGreenD = true;
					BoolGreenC = false;
					BoolGreenB = false;
					BoolGreenA = false;
				
			}
		}
			
		// D mirrors B: its yellow clears A's green, and its handover gives control back to A,
		// closing the loop.
		if (BoolGreenD)
		{
			if (TrafficLightsTimer <= 4)
			{
				if (LightRed != null)
				{
					BoolRedLight = true;
					LightRedD.SetActive(true);
					LightYellowD.SetActive(false);
					LightGreenD.SetActive(false);
					LightRed.SetActive(true);
					LightRedB.SetActive(true);
					LightRedC.SetActive(true);
				}

			}
			else if (TrafficLightsTimer > 4 && TrafficLightsTimer <= 8)
			{
				if (LightYellow != null)
				{
					BoolRedLight = false;
					LightRedD.SetActive(false);
					LightYellowD.SetActive(true);
					LightGreenD.SetActive(false);
					LightGreen.SetActive(false);
				}
			}
			else if (TrafficLightsTimer > 8 && TrafficLightsTimer <= 12)
			{
				if (LightGreen != null)
				{
					BoolRedLight = false;
					LightRedD.SetActive(false);
					LightYellowD.SetActive(false);
					LightGreenD.SetActive(true);
					LightRed.SetActive(true);
					LightRedB.SetActive(true);
					LightRedC.SetActive(true);
				}
			}
			if(TrafficLightsTimer > 12)
			{
					LightRedD.SetActive(true);
					LightGreenD.SetActive(false);
					TrafficLightsTimer = 0.0f;
					BoolGreenA = true;
					BoolGreenC = false;
					BoolGreenB = false;
					BoolGreenD = false;
				
			}
		}

		// Runs on every call after the lamp logic. Each red lamp's activeSelf sets
		// BoolRedSignalActive to the same value and BoolRedSignalFalse to the opposite. Exactly
		// one branch runs because activeSelf is a plain bool.
		if(LightRed.activeSelf==false)
		{
			animRedSignalCollider.SetBool("BoolRedSignalActive",false);
			animRedSignalCollider.SetBool("BoolRedSignalFalse",true);
		}
		else if(LightRed.activeSelf==true)
		{
			animRedSignalCollider.SetBool("BoolRedSignalActive",true);
			animRedSignalCollider.SetBool("BoolRedSignalFalse",false);
		}
		
		if(LightRedB.activeSelf==false)
		{
			animRedSignalColliderB.SetBool("BoolRedSignalActive",false);
			animRedSignalColliderB.SetBool("BoolRedSignalFalse",true);
		}
		else if(LightRedB.activeSelf==true)
		{
			animRedSignalColliderB.SetBool("BoolRedSignalActive",true);
			animRedSignalColliderB.SetBool("BoolRedSignalFalse",false);
		}

		if(LightRedC.activeSelf==false)
		{
			animRedSignalColliderC.SetBool("BoolRedSignalActive",false);
			animRedSignalColliderC.SetBool("BoolRedSignalFalse",true);
		}
		else if(LightRedC.activeSelf==true)
		{
			animRedSignalColliderC.SetBool("BoolRedSignalActive",true);
			animRedSignalColliderC.SetBool("BoolRedSignalFalse",false);
		}
		
		if(LightRedD.activeSelf==false)
		{
			animRedSignalColliderD.SetBool("BoolRedSignalActive",false);
			animRedSignalColliderD.SetBool("BoolRedSignalFalse",true);
		}
		else if(LightRedD.activeSelf==true)
		{
			animRedSignalColliderD.SetBool("BoolRedSignalActive",true);
			animRedSignalColliderD.SetBool("BoolRedSignalFalse",false);
		}
	}

	 /// <summary>
	 /// Enables the first Animator on the GameObject that holds animRedSignalCollider; a disabled
	 /// Animator stops evaluating. The False method and the B, C and D pairs do the same for their
	 /// own animators.
	 /// </summary>
	 void animRedSignalColliderAMethodTrue()
	{
			animRedSignalCollider.GetComponent<Animator>().enabled = true;	
	}
		void animRedSignalColliderAMethodFalse()
	{
		animRedSignalCollider.GetComponent<Animator>().enabled = false;

	}
		void animRedSignalColliderBMethodTrue()
	{
			animRedSignalColliderB.GetComponent<Animator>().enabled = true;	
	}
		void animRedSignalColliderBMethodFalse()
	{
		animRedSignalColliderB.GetComponent<Animator>().enabled = false;

	}	
		
		void animRedSignalColliderCMethodTrue()
	{
			animRedSignalColliderC.GetComponent<Animator>().enabled = true;	
	}
		void animRedSignalColliderCMethodFalse()
	{
		animRedSignalColliderC.GetComponent<Animator>().enabled = false;

	}
		void animRedSignalColliderDMethodTrue()
	{
			animRedSignalColliderD.GetComponent<Animator>().enabled = true;	
	}
		void animRedSignalColliderDMethodFalse()
	{
		animRedSignalColliderD.GetComponent<Animator>().enabled = false;

	}

	void AllAnimatorsBehaviors()
	{

	}
}
