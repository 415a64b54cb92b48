// Stand-in for Urho.Application: Start sets up the engine services the app's scene uses, Stop runs when the surface ends it; the stand-in runs no frames, so OnUpdate is not called.
using System;

namespace Urho
{
    public class Application
    {
        public Application(ApplicationOptions options)
        {
        }

        public Application(IntPtr handle)
        {
        }

        public Application(UrhoObjectFlag emptyFlag)
        {
        }

        public static event EventHandler<UnhandledExceptionEventArgs> UnhandledException;

        public ResourceCache ResourceCache { get; private set; }

        public Renderer Renderer { get; private set; }

        public Input Input { get; private set; }

        protected virtual void Start()
        {
            ResourceCache = new ResourceCache();
            Renderer = new Renderer();
            Input = new Input();
        }

        protected virtual void OnUpdate(float timeStep)
        {
        }

        protected virtual void Stop()
        {
        }

        internal void Run()
        {
            Start();
        }

        internal void End()
        {
            Stop();
        }
    }

    public class ApplicationOptions
    {
        public ApplicationOptions(string assetsFolder)
        {
        }
    }

    public enum UrhoObjectFlag
    {
    }

    public class UnhandledExceptionEventArgs : EventArgs
    {
        public bool Handled { get; set; }
    }

    // The resource cache finds a model only where its file is; the app's sphere model is not in this repository.
    public class ResourceCache
    {
        public Model GetModel(string name) => System.IO.File.Exists(name) ? new Model() : null;
    }

    // Draws nothing, so a viewport is not kept.
    public class Renderer
    {
        public void SetViewport(uint index, Viewport viewport)
        {
        }
    }

    // The stand-in phone's touches never reach the 3D view.
    public class Input
    {
        public uint NumTouches => 0;

        public TouchState GetTouch(uint touchIndex) => throw new ArgumentOutOfRangeException(nameof(touchIndex));
    }

    public class TouchState
    {
        public IntVector2 Delta { get; }
    }
}
