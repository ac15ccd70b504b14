/*
 * Adjusts the "_MainColor" shader property on an object's renderer material.
 */
using UnityEngine;

namespace Stuff
{
	public class MaterialUtilities
	{    
		/// <summary>
		/// Multiplies all four channels, alpha included, so 0.5 halves both brightness and opacity.
		/// </summary>
		public static void Darker(GameObject obj, float value){
			Color color = obj.renderer.material.GetColor("_MainColor");
			color*=value;
	        obj.renderer.material.SetColor("_MainColor",color);
		}
        public static void MainColor(GameObject obj, Color color)
        {
            obj.renderer.material.SetColor("_MainColor", color);
        }
	}
}
