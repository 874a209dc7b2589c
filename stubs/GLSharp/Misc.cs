// Plain stand-in for the third-party GLSharp renderer library, written only from what
// model_view.cs calls, rendering through OpenTK.
using System;

namespace GLSharp
{
    /// <summary>Holds no geometry here; it only needs to be disposable.</summary>
    public class Mesh : IDisposable
    {
        public void Dispose() { }
    }

    public class Material { }

    public class EmptyRenderingParams { }
}
