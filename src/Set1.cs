/*
 * Button handler that sets the shop's selected set to 1.
 */
using UnityEngine;

public class Set1 : MonoBehaviour {

	public void PressTheButton(){
		ShopController.selectedSet = 1;
	}
}
