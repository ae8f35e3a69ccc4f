// Stand-in of the ProCamera2D camera plug-in, not the real one: the component the game turns on and
// off, and the attribute its settings structs use.
using System;
using UnityEngine;

namespace Com.LuisPedroFonseca.ProCamera2D
{
    public class ProCamera2D : MonoBehaviour { }

    public class MinMaxSliderAttribute : Attribute
    {
        public MinMaxSliderAttribute(float min, float max) { }
    }
}
