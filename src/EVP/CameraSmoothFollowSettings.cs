/*
 * Holds the Inspector-editable tuning for a trailing camera: its distance and height, the damping
 * rates, and whether it follows velocity.
 */
using UnityEngine;

namespace EVP
{
    [System.Serializable]
	public class CameraSmoothFollowSettings 
	{		
		public float distance       = 10.0f;
		public float height         = 5.0f;
		public float viewHeightRatio = 0.5f;

        [Space(5)]
		public float heightDamping   = 2.0f;
        public float rotationDamping = 3.0f;

        [Space(5)]
        public bool  followVelocity = true;
        public float velocityDamping = 5.0f;
	}
};// namespace EVP
