/*
 * Per-car values; InicializeLists fills id_prefsCopy.
 */
using UnityEngine;

public class CarParametrs : MonoBehaviour
{
    public int id_prefsCopy;
    public int default_wheel_size = 4;
}
