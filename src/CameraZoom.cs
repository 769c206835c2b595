/*
 * Eases mainCamera's field of view toward wantedZoomIn (if zoomOut) or zoomBack (if zoomIn) while
 * a "Bike"-tagged collider has entered this trigger. When the bike leaves, the component disables
 * itself and Update stops, so the view stays wherever the ease reached.
 */
using UnityEngine;
using UnityEngine.UI;
/* eS OBJEMIZIN KAMERASINI ARKAYA VEYA ÖNE DOĞRU YAKINLAŞTIRIR. ARABAMIZ BELİRLENEN ALANA GELDİĞİ ZAMAN
 * YAKINLAŞMAYA BAŞLAR.
*/
public class CameraZoom : MonoBehaviour
{
	public bool zoomOut;
	public bool zoomIn;
	bool now;
	public Camera mainCamera;
	float size;
	public float wantedZoomIn;
	public float zoomBack;
	
	void Start ()
	{
		now = false;
	}
	
	void Update ()
	{
		#region KAMERA YAKINLAŞTIRMA
		if (now)
		{
			if(zoomOut)
			{
			size = mainCamera.fieldOfView;
			// Each frame closes a deltaTime*8 share of the gap: at 60 fps that is about 13%, so
			// going from 60 toward 40 the first step lands near 57.3.
			mainCamera.fieldOfView = Mathf.Lerp(size, wantedZoomIn, Time.deltaTime * 8);
			}
			else if(zoomIn)
		{
			size = mainCamera.fieldOfView;
			mainCamera.fieldOfView = Mathf.Lerp(size, zoomBack, Time.deltaTime * 8);
		}
		}
		#endregion
	}
	
	void OnTriggerEnter2D(Collider2D col)
	{
		if (col.gameObject.tag == "Bike")
		{
			now = true;
		}
		
	}
	
	void OnTriggerExit2D(Collider2D col)
	{
		if (col.gameObject.tag == "Bike")
		{
			gameObject.GetComponent<CameraZoom>().enabled = false;
		}
	}
}
