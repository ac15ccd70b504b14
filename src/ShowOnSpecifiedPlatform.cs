/*
 * Deactivates its object on enable unless type is ANDROID; the running platform is never checked.
 */
using UnityEngine;

public class ShowOnSpecifiedPlatform : MonoBehaviour {

    #region
    public enum PlatformType {ANDROID, IOS, WIN};
    public PlatformType type;
    #endregion
    
	void OnEnable () {

        if (type != PlatformType.ANDROID)
        {
            gameObject.SetActive(false);
        }
	}
	

}
