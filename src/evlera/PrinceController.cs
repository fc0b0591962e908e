/*
 * Forwards door calls to the assigned Stage08PrefabController and plays the GalassShoesEnd state
 * on this object's own Animator.
 */
using UnityEngine;
using UnityEngine.UI;

namespace evlera
{
    public class PrinceController : MonoBehaviour
    {
        [SerializeField] private Stage08PrefabController prefabController;

		public void ToBadEndGlassShoes()
		{
			// Needs an Animator on this same GameObject whose state name matches exactly.
			GetComponent<Animator>().Play("GalassShoesEnd");
		}

		public void ToBadEndDoorOpen()
		{
			prefabController.OnclickDoorButton();
		}

		public void DoorOpen()
		{
			prefabController.DoorOpen();
		}
    }
}
