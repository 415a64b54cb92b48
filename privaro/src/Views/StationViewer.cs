using System;
using System.Diagnostics.CodeAnalysis;
using System.IO;
using Xamarin.Forms;
using Urho;
using privaro.Utility;
using Urho.Resources;

using privaro.ViewModels;

namespace privaro.Views
{
    /// <summary>
    /// Class to integrate the Urho sdk to provide 360 image view
    /// </summary>
    [ExcludeFromCodeCoverage]
    public class StationViewer : Urho.Application
    {
        #region variables
        /// <summary>
        /// Set only when the options passed in are StationViewerOptions; otherwise it stays null,
        /// File.OpenRead throws in CreateScene, and the scene fails with "Source image not loaded".
        /// </summary>
        private String _stationViewImagePath;
        private float _yaw;
        private float _pitch;
        private float _roll;

        /// <summary>
        /// Degrees of rotation per pixel of touch movement; a 100-pixel drag turns the camera 5
        /// degrees.
        /// </summary>
        private const float _sensitivity = 0.05f;
        /// <summary>
        /// Pitch is held to -90..90 degrees so the camera can never tip past straight up or
        /// straight down and flip over.
        /// </summary>
        private const float _clampMinValue = -90.0f;
        private const float _clampMaxValue = 90.0f;
        /// <summary>
        /// Both corners of the zone's bounding box; the zone spans -300..300 on every axis, so the
        /// sphere always sits inside it and stays lit by the ambient colour.
        /// </summary>
        private const float _boundBoxX = -300.0f;
        private const float _boundBoxY = 300.0f;
        private const float _quaternionY = -20.0f;
        private const float _fieldOfView = 100.0f;
        private const float _zoom = 1.0f;
        #endregion
        private Node _cameraNode = null;
        /// <summary>
        /// Set only after the viewport is in place, so OnUpdate never touches _cameraNode before it
        /// exists.
        /// </summary>
        public bool IsSceneLoaded { get; private set; } = false;

        /// <summary>
        /// Extracts the image path passed from the caller activity.
        /// </summary>

        public StationViewer(ApplicationOptions options) : base(options)
        {
            // Other ApplicationOptions are accepted without error, but no image path is set for
            // them.
            StationViewerOptions stationViewerOptions = options as StationViewerOptions;
            if (stationViewerOptions !=  null)
            {
                _stationViewImagePath = stationViewerOptions.ImagePath;
                LogUtils.Log($"StationViewer::ImagePath Set to {stationViewerOptions.ImagePath}");
            }
            // Each constructor subscribes to the static event, and Stop unsubscribes; the static
            // handler keeps this instance reachable until then.
            Urho.Application.UnhandledException += HandleApplicationUnhandledException;
        }
        public StationViewer(IntPtr handle) : base(handle) {
            Urho.Application.UnhandledException += HandleApplicationUnhandledException;
        }
        protected StationViewer(Urho.UrhoObjectFlag emptyFlag) : base(emptyFlag) {
            Urho.Application.UnhandledException += HandleApplicationUnhandledException;
        }
        /*In case of stopping the application by the OS, for example, if user closes the app while the page is loading, this function should be called to dismiss the exception */
        void HandleApplicationUnhandledException(object sender, Urho.UnhandledExceptionEventArgs urhoException) {
            //              Important: we must let Urho know the app takes care of the exception properly
            urhoException.Handled = true;
            // The exception is only logged here; Handled is set first so Urho treats it as dealt
            // with.
            LogUtils.Log($"StationViewer::HandleApplicationUnhandledException Exception: {urhoException}");
        }

        /// <summary>
        /// Method of Urho sdk to be called when application starts.
        /// </summary>
        protected override void Start()
        {
            base.Start();
            // The scene needs the engine services that base.Start sets up, such as ResourceCache
            // and Renderer.
            CreateScene();
        }
        /// <summary>
        /// Method of Urho sdk to create the 360 image and place the image as base texture
        /// </summary>
        private void CreateScene()
        {
            var scene = new Scene();

            // Next create octree and 'room' node. Room node holds both sphere & all background materials
            scene.CreateComponent<Octree>();
            var roomNode = scene.CreateChild("room");

            roomNode.Position = new Vector3(0.0f, 0.0f, 0.0f);
            roomNode.Rotation = new Quaternion(0.0f, 0.0f, 0.0f);
            roomNode.SetScale(1.0f);

            // Create a new StaticModel component and set it to draw inside-out on a sphere model
            var sphereObject = roomNode.CreateComponent<StaticModel>();
            // Resource path relative to the app's Urho resource folders; if the model is missing,
            // the sphere draws nothing.
            sphereObject.Model = ResourceCache.GetModel("CustomModels/SmoothSphere.mdl");
            // To make our world 'infinite' in size, we create a zone component that is infinitely large + always visible
            var zoneNode = scene.CreateChild("zone");
            var zone = zoneNode.CreateComponent<Zone>();
            zone.SetBoundingBox(new BoundingBox(_boundBoxX, _boundBoxY));
            zone.AmbientColor = new Urho.Color(1.0f, 1.0f, 1.0f, 1.0f);
            // load image from another source
            Boolean imageLoaded = false;
            // Declared outside the try so that finally can close it even when CopyTo or Load
            // throws.
            FileStream fileStream = null;
            Urho.Resources.Image image = new Urho.Resources.Image();
            try
            {
                byte[] imageBytes;
                using (var memoryStream = new MemoryStream())
                {
                    fileStream = File.OpenRead(_stationViewImagePath);
                    fileStream.CopyTo(memoryStream);
                    imageBytes = memoryStream.ToArray();
                    var memoryBuffer = new MemoryBuffer(imageBytes);
                    // Load reports failure through its return value; exceptions from reading the
                    // file are caught below, so both cases end at the imageLoaded check.
                    imageLoaded = image.Load(memoryBuffer);
                }
            }
            catch (Exception e)
            {
                // Only the message is logged; the exception is rethrown below as "Source image not
                // loaded", which StationViewPage catches and shows as an alert.
                LogUtils.Log($"StationViewer::CreateScene: Exception while loading the image. {e.Message}");
            }
            finally
            {
                if (fileStream != null)
                {
                    fileStream.Close();
                }
            }
            // A failed image aborts the scene before IsSceneLoaded is set, so touch input never
            // moves a camera that does not exist.
            if (!imageLoaded)
                throw new Exception("Source image not loaded");
            // as we show it from inside, flip
            image.FlipHorizontal();
            // convert image to texture w/o copy
            var texture = new Urho.Urho2D.Texture2D();
            var texLoaded = texture.SetData(image, false);
            if (!texLoaded)
                throw new Exception("Texture not loaded");
            
            var material = new Material();
            material.SetTexture(TextureUnit.Diffuse, texture);
            material.SetTechnique(0, CoreAssets.Techniques.DiffNormal);
            // Clockwise culling draws the inner faces of the sphere, which is where the camera
            // looks from.
            material.CullMode = CullMode.Cw;
            sphereObject.SetMaterial(material);
            //Create a child scene node (at world origin) and a Light component
            //Light initialization
            var lightNode = scene.CreateChild("light");
            lightNode.SetDirection(new Vector3(0.0f, -0.0f, 0.0f));
            lightNode.CreateComponent<Light>();
            //Camera initialization
            _cameraNode = scene.CreateChild("camera");
            _cameraNode.LookAt(new Vector3(0.0f, 1.0f, 2.0f), new Vector3(0.0f, 1.0f, 0.0f), TransformSpace.World);
            var camera = _cameraNode.CreateComponent<Camera>();
            camera.Fov = _fieldOfView;
            camera.Zoom = _zoom;

            // IsSceneLoaded is set only after the viewport is in place.
            Renderer.SetViewport(0, new Viewport(scene, camera, null));
            IsSceneLoaded = true;
            // The pitch argument is the clamp of 0, so this is always pitch 0 and yaw -20 degrees.
            // _yaw and _pitch still start at 0, so the first drag snaps the view back from this
            // yaw.
            _cameraNode.Rotation = new Quaternion(-MathHelper.Clamp(0.0f, _clampMinValue, _clampMaxValue), _quaternionY, 0.0f);
        }
        /// <summary>
        /// Method of Urho framework to update frame change.
        /// </summary>
        /// <param name="timeStep"><see cref="float"/> time needed for update the camera node</param>
        protected override void OnUpdate(float timeStep)
        {
            base.OnUpdate(timeStep);
            // Only the first touch is read; a second finger neither zooms nor rotates.
            if (Input.NumTouches >= 1 && IsSceneLoaded)
            {
                TouchState currentTouch = Input.GetTouch(0);
                _yaw += _sensitivity * currentTouch.Delta.X;
                // Only pitch is clamped; yaw grows without bound, which is harmless because the
                // angles wrap.
                _pitch += _sensitivity * currentTouch.Delta.Y;
                _pitch = MathHelper.Clamp(_pitch, _clampMinValue, _clampMaxValue);
                _roll = 0;
                // Both angles are negated so the image follows the finger instead of moving
                // against it.
                _cameraNode.Rotation = new Quaternion(-_pitch, -_yaw, _roll);
            }
        }
        /// <summary>
        /// Method of Urho sdk to be called when application stops.
        /// </summary>
        protected override void Stop()
        {
            base.Stop();
            Urho.Application.UnhandledException -= HandleApplicationUnhandledException;
        }
        ~StationViewer()
        {
            Urho.Application.UnhandledException -= HandleApplicationUnhandledException;
        }
    }
}
