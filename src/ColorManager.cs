/*
 * Holds shared UI colours and sets the scene's ambient light from Ambient at start, in the editor
 * as well.
 */
using UnityEngine;

[ExecuteInEditMode]
public class ColorManager : SingletonBehaviour<ColorManager>
{
    public Color tittle;
    public Color activeBorderColor;
    public Color inactiveBorderColor;
    public Color fingerPrint0;
    public Color fingerPrintTutorial_tip;
    public Color fingerPrintTutorial_default;


    public Color Ambient;
    public bool AmbientOn;

    void Start()
    {
        RenderSettings.ambientLight = Ambient;
    }
}
