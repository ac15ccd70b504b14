/*
 * Static numeric helpers for clamping, 3D Perlin noise, easing curves, truncation and a weighted
 * random index picker.
 */
using System;
using UnityEngine;
	
namespace Stuff
{
	public class MathfUtilities
	{
        /// <summary>
        /// Clamps negative values to zero in place; there is no upper limit.
        /// </summary>
        public static void IntegerClamp0INF(ref int value)
        {
            value = value < 0 ? 0 : value;
        }
        public static int IntegerClamp0INF(int value)
        {
            return value < 0 ? 0 : value;
        }

        /// <summary>
        /// Each component samples Unity's 2D Perlin noise with its own axis and the average of the
        /// other two, giving roughly 0 to 1 per axis.
        /// </summary>
        public static Vector3 PerlinNoise3d(Vector3 v)
        {
            return Vector3.right * Mathf.PerlinNoise(v.x, 0.5f * (v.z + v.y)) + Vector3.up * Mathf.PerlinNoise(v.y, 0.5f * (v.z + v.x)) + Vector3.forward * Mathf.PerlinNoise(v.z, 0.5f * (v.x + v.y));
        }
        /// <summary>
        /// Same as PerlinNoise3d, with the y and z components scaled by the given factors.
        /// </summary>
        public static Vector3 PerlinNoise3d_ReducedYZ(Vector3 v, float y, float z)
        {
            return Vector3.right * Mathf.PerlinNoise(v.x, 0.5f * (v.z + v.y)) + y*Vector3.up * Mathf.PerlinNoise(v.y, 0.5f * (v.z + v.x)) + z*Vector3.forward * Mathf.PerlinNoise(v.z, 0.5f * (v.x + v.y));
        }

        /// <summary>
        /// With length 5, 7 maps to 4 and -2 maps to 0; with length 0 the first check returns -1.
        /// </summary>
        public static int ArrayClamp(int value, int arrayLength)
        {
            if (value >= arrayLength)
                return arrayLength - 1;
            if (value < 0)
                return 0;
            return value;
        }
		
		/// <summary>
		/// Square root of the clamped value, rising fast and flattening near 1: 0.25 gives 0.5.
		/// </summary>
		public static float SmoothEnd01(float value){
			return Mathf.Pow(Mathf.Clamp01(value),0.5f );
		}
		public static float SmoothEnd01(float value, float pow){
			return Mathf.Pow(Mathf.Clamp01(value),pow );
		}
		
		/// <summary>
		/// Sine half-wave over the clamped input: 0 at both ends and 1 at 0.5.
		/// </summary>
		public static float Hill(float value){
			return Mathf.Sin(Mathf.PI * Mathf.Clamp01(value));
		}
		/// <summary>
		/// Peaks at 1 at 0.5 like Hill but with zero slope at the ends; 0.25 gives 0.5.
		/// </summary>
		public static float SmoothHill(float value){
			return (1 - Mathf.Cos(2*Mathf.PI * Mathf.Clamp01(value)))/2;
		}
		
		/// <summary>
		/// The cast truncates toward zero, so -1.7 gives -1.
		/// </summary>
		public static int IntegerPart(float value){
			return (int) value;
		}
		public static Vector3 IntegerPart(Vector3 value){
			return new Vector3(IntegerPart(value.x), IntegerPart(value.y), IntegerPart(value.z));
		}
		
	    // UWAGA NIE SPRAWDZA CZY 1 = SUMA ARGUMENTÓW
		public class RandomFromFrequencyDistribution{
			float[] distribution;
			/// <summary>
			/// Normalizes the weights in place, so the caller's array changes too, and keeps a
			/// reference to it; weights 1 and 3 become 0.25 and 0.75.
			/// </summary>
			public RandomFromFrequencyDistribution(params float[] args)
			{
				distribution = args;
				float sum = 0;
				foreach(float f in args)sum+=f;
				for (int i=0; i<args.Length; i++) args[i] /= sum;
			}
			/// <summary>
			/// Walks the running totals and returns the first index whose total exceeds a uniform
			/// random value. With 0.25 and 0.75, a draw of 0.3 passes index 0 and returns 1. If the
			/// draw is not below the final total, index 0 is returned.
			/// </summary>
			public int value{
				get{					
					int i=0;
					int length = distribution.Length;
					float val = UnityEngine.Random.value;
					
					float cumulative = 0;
					for(; i<length; i++){
						if (val < distribution[i] + cumulative)  return i;
						cumulative+=distribution[i];
					}
					return 0;
				}
			}
        }
	}
}
