// Stand-in for the Urho scene types the app builds (scene, nodes, components, material, camera, viewport): their properties keep what is set; nothing is drawn, so the drawing calls do nothing.
namespace Urho
{
    public class Node
    {
        public Vector3 Position { get; set; }

        public Quaternion Rotation { get; set; }

        public Node CreateChild(string name) => new Node();

        public T CreateComponent<T>() where T : Component, new() => new T();

        public void SetScale(float scale)
        {
        }

        public void SetDirection(Vector3 direction)
        {
        }

        public void LookAt(Vector3 target, Vector3 up, TransformSpace space)
        {
        }
    }

    public class Scene : Node
    {
    }

    public class Component
    {
    }

    public class Octree : Component
    {
    }

    public class Light : Component
    {
    }

    public class Camera : Component
    {
        public float Fov { get; set; }

        public float Zoom { get; set; }
    }

    public class Zone : Component
    {
        public Color AmbientColor { get; set; }

        public void SetBoundingBox(BoundingBox box)
        {
        }
    }

    public class StaticModel : Component
    {
        public Model Model { get; set; }

        public void SetMaterial(Material material)
        {
        }
    }

    public class Model
    {
    }

    public class Material
    {
        public CullMode CullMode { get; set; }

        public void SetTexture(TextureUnit unit, Urho.Urho2D.Texture2D texture)
        {
        }

        public void SetTechnique(uint index, Technique technique)
        {
        }
    }

    public class Technique
    {
    }

    public static class CoreAssets
    {
        public static class Techniques
        {
            public static Technique DiffNormal { get; } = new Technique();
        }
    }

    public class Viewport
    {
        public Viewport(Scene scene, Camera camera, RenderPath renderPath)
        {
        }
    }

    public class RenderPath
    {
    }

    public class MemoryBuffer
    {
        public MemoryBuffer(byte[] data)
        {
            Data = data;
        }

        internal byte[] Data { get; }
    }

    public enum TextureUnit
    {
        Diffuse
    }

    public enum CullMode
    {
        Cw
    }

    public enum TransformSpace
    {
        World
    }
}
