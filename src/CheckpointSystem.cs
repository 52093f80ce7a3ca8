/*
 * Hides the current CP entry and shows the next one in order, or ParkingArea after the last.
 */
using UnityEngine;
public class CheckpointSystem : MonoBehaviour {

	public GameObject[] CP;
	private int cpvalue;
	public GameObject ParkingArea;

	// Use this for initialization
	void Start () {
		cpvalue = 0;
	}
	
	public void onnextCP(){
		CP[cpvalue].SetActive (false);
		cpvalue++;
		if (cpvalue < CP.Length) {
			CP[cpvalue].SetActive (true);
		} else {
			ParkingArea.SetActive (true);
		}
	}
}
