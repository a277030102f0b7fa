/*
 * Holds the Inspector-editable tuning for an orbiting camera: its starting distance, its orbit and
 * zoom speeds, its vertical-angle and distance limits, and its damping factors.
 */
using UnityEngine;

namespace EVP
{
    [System.Serializable]
	public class CameraOrbitSettings 
	{
        public float distance = 10.0f;

        /// <summary>
        /// Space(5) only adds a 5-pixel gap between these groups in the Inspector.
        /// </summary>
        [Space(5)]
        public float horizontalSpeed = 5.0f;
        public float verticalSpeed   = 2.5f;
        public float distanceSpeed   = 10.0f;

        [Space(5)]
        public float minVerticalAngle = -20.0f;
        public float maxVerticalAngle = 80.0f;
        public float minDistance      = 5.0f;
        public float maxDistance      = 50f;

        [Space(5)]
        public float orbitDamping    = 4.0f;
        public float distanceDamping = 4.0f;
	}
};// namespace EVP
