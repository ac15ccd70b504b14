using UnityEngine;

/// <summary>
/// Shows Score.score every time it is enabled, getting the TextMesh once and reusing it.
/// </summary>
public class TotalScoreText : MonoBehaviour
{
	TextMesh textMesh;
	
	void OnEnable() {
		if (textMesh == null) textMesh = GetComponent<TextMesh>();
		textMesh.text = Score.score.ToString();
	}
}
