// Stand-in for the render pipeline's post-processing volumes (UnityEngine.Rendering and
// UnityEngine.Rendering.Universal): a volume's profile holds its overrides and their values; nothing is drawn.
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine.Rendering
{
    public class VolumeParameter<T>
    {
        public T value;
    }

    public class ClampedFloatParameter : VolumeParameter<float>
    {
        public ClampedFloatParameter(float value) { this.value = value; }
    }

    public class VolumeComponent : ScriptableObject { }

    public class VolumeProfile : ScriptableObject
    {
        public List<VolumeComponent> components = new List<VolumeComponent>();

        /// <summary>Adds an override, as the profile's inspector does.</summary>
        public T Add<T>() where T : VolumeComponent, new()
        {
            var c = new T();
            components.Add(c);
            return c;
        }

        public bool TryGet<T>(out T component) where T : VolumeComponent
        {
            component = components.OfType<T>().FirstOrDefault();
            return component != null;
        }
    }

    public class Volume : Behaviour
    {
        public VolumeProfile profile = new VolumeProfile();
    }
}

namespace UnityEngine.Rendering.Universal
{
    public class LensDistortion : VolumeComponent
    {
        public ClampedFloatParameter intensity = new ClampedFloatParameter(0);
    }

    public class ChromaticAberration : VolumeComponent
    {
        public ClampedFloatParameter intensity = new ClampedFloatParameter(0);
    }
}
