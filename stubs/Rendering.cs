// Stand-in for Unity's rendering (not Unity's code, and no renderer): cameras, materials and blank textures.
using System.Collections.Generic;
using System.IO;
using System.Linq;
using StbImageWriteSharp;

namespace UnityEngine
{
    public class Camera : Behaviour
    {
        public float fieldOfView = 60;
        public RenderTexture targetTexture;

        public static Camera main => GameObject.all.Where(g => g.tag == "MainCamera" && g.activeInHierarchy)
            .Select(g => g.GetComponent<Camera>()).FirstOrDefault(c => c != null && c.enabled);

        // Projects the screen point through the camera's position and rotation; fieldOfView is vertical.
        public Ray ScreenPointToRay(Vector3 point)
        {
            float tan = System.MathF.Tan(fieldOfView * System.MathF.PI / 360);
            Vector3 direction = new Vector3((2 * point.x / Screen.width - 1) * tan * Screen.width / Screen.height, (2 * point.y / Screen.height - 1) * tan, 1);
            return new Ray(transform.position, transform.rotation * direction);
        }

        // Draws nothing.
        public void Render() { }
    }

    public class Material
    {
        public Texture mainTexture;
        public Color color = Color.white;
        public Vector2 mainTextureScale = new Vector2(1, 1);
        public Vector2 mainTextureOffset;
        internal Material Copy() => (Material)MemberwiseClone();
    }

    public class Renderer : Component
    {
        public Material material = new Material();

        internal override Component Clone()
        {
            Renderer copy = (Renderer)base.Clone();
            copy.material = material.Copy();
            return copy;
        }
    }

    public class Texture : Object
    {
        public int width, height;
    }

    public enum TextureFormat { RGB24 = 3 }

    public class Texture2D : Texture
    {
        public Texture2D(int width, int height) { this.width = width; this.height = height; }
        public Texture2D(int width, int height, TextureFormat format, bool mipmap) : this(width, height) { }

        // The active render texture is blank, so the pixels stay as they are.
        public void ReadPixels(Rect source, int destX, int destY) { }

        public byte[] EncodeToPNG()
        {
            using MemoryStream png = new MemoryStream();
            // Encodes a black image of the texture's size, because this stub keeps no pixels;
            // Unity encodes the texture's own pixels.
            new ImageWriter().WritePng(new byte[width * height * 3], width, height, ColorComponents.RedGreenBlue, png);
            return png.ToArray();
        }
    }

    public class RenderTexture : Texture
    {
        public static RenderTexture active;
        public RenderTexture(int width, int height, int depth) { this.width = width; this.height = height; }
    }

    public class Animator : Behaviour
    {
        readonly Dictionary<string, bool> bools = new Dictionary<string, bool>();
        public bool GetBool(string name) => bools.GetValueOrDefault(name);
        public void SetBool(string name, bool value) => bools[name] = value;
    }
}
