/*
 * Each frame, also in edit mode, this scrolls the shared water material. Time over 20, times
 * WaveSpeed and _WaveScale, is wrapped into 0 to 1 per component and written to _WaveOffset. With
 * time 30, scale 0.5 and speed 2, the offset 1.5 is stored as 0.5.
 */
using UnityEngine;

namespace UnityStandardAssets.Water
{
    [ExecuteInEditMode]
    public class WaterBasic2 : MonoBehaviour
    {
        private void Update()
        {
            var renderer = this.GetComponent<Renderer>();
            if (!renderer) {
                return;
            }
            Material sharedMaterial = renderer.sharedMaterial;
            if (!sharedMaterial) {
                return;
            }

            var vtime = Time.time / 20.0f;
            Vector4 offsetClamped = sharedMaterial.GetVector("WaveSpeed") * (vtime * sharedMaterial.GetFloat("_WaveScale"));
            offsetClamped = new Vector4(Mathf.Repeat(offsetClamped.x, 1f), Mathf.Repeat(offsetClamped.y, 1f), Mathf.Repeat(offsetClamped.z, 1f), Mathf.Repeat(offsetClamped.w, 1f));
            sharedMaterial.SetVector("_WaveOffset", offsetClamped);
        }
    }
}
