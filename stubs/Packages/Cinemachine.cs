// Stand-in for the Cinemachine package (Cinemachine): a virtual camera holding its pipeline parts.
// Nothing is rendered; the noise part keeps its gain.
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

namespace Cinemachine
{
    public class CinemachineComponentBase : MonoBehaviour { }

    public class CinemachineBasicMultiChannelPerlin : CinemachineComponentBase
    {
        public float m_AmplitudeGain;
    }

    public class CinemachineVirtualCamera : MonoBehaviour
    {
        [NonSerialized] readonly List<CinemachineComponentBase> pipeline = new List<CinemachineComponentBase>();

        /// <summary>Adds a pipeline part, as the camera's inspector does.</summary>
        public T AddCinemachineComponent<T>() where T : CinemachineComponentBase, new()
        {
            var part = new T();
            pipeline.Add(part);
            return part;
        }

        public T GetCinemachineComponent<T>() where T : CinemachineComponentBase => pipeline.OfType<T>().FirstOrDefault();
    }
}
