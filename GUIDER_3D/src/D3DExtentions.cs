/*
 * Sets up and tears down camera-following lights on a Viewport3DX. AddDefaultLights adds an
 * ambient light and a directional light whose direction is data-bound to the camera's look
 * direction. RemoveDefaultLights strips every Light3D from the viewport and releases those
 * bindings.
 */
using HelixToolkit.Wpf.SharpDX;
using ProjectSally.Converter;
using SharpDX;
using SharpDX.Direct3D11;
using System;
using System.Collections.Generic;
using System.Windows;

namespace ProjectSally
{
    /// <summary>
    /// DirectX関連拡張メソッド集
    /// </summary>
    internal static class D3DExtentions
    {
        internal static void AddDefaultLights(this Viewport3DX viewport, bool addReverseLight = false)
        {
            Light3D ambientLight = new AmbientLight3D() { Color = Color.LightGray };
            Light3D directionalLight = new DirectionalLight3D() { Color = Color.White };
            // Binding through Camera.LookDirection with a converter keeps the light pointing where
            // the camera looks, so the lit side follows every camera move without further code.
            System.Windows.Data.Binding bind = new System.Windows.Data.Binding()
            {
                Path = new System.Windows.PropertyPath("Camera.LookDirection"),
                Source = viewport,
                Converter = new Vector3DToVector3Converter()
            };
            System.Windows.Data.BindingOperations.SetBinding(directionalLight, Light3D.DirectionProperty, bind);

            viewport.Items.Add(ambientLight);
            viewport.Items.Add(directionalLight);

            if (addReverseLight)
            {
                Light3D directionalLight2 = new DirectionalLight3D() { Color = Color.White };
                // This is the same binding but negated, so the second light shines back toward the
                // camera and lights faces turned away from the view.
                System.Windows.Data.Binding bind2 = new System.Windows.Data.Binding()
                {
                    Path = new System.Windows.PropertyPath("Camera.LookDirection"),
                    Source = viewport,
                    Converter = new Vector3DToNegativeVector3Converter()
                };
                System.Windows.Data.BindingOperations.SetBinding(directionalLight2, Light3D.DirectionProperty, bind2);
                viewport.Items.Add(directionalLight2);
            }
        }
        internal static void RemoveDefaultLights(this Viewport3DX viewport)
        {
            if (viewport == null) return;

            // Lights are gathered first and removed afterwards, since removing from Items while
            // the foreach walks it would change the collection mid-enumeration. Every Light3D is
            // taken, including ones not added by AddDefaultLights.
            List<Light3D> removeTargets = new List<Light3D>();

            foreach (var item in viewport.Items)
            {
                var light = item as Light3D;
                if (light != null)
                {
                    removeTargets.Add(light);
                }
            }

            removeTargets.ForEach(delegate (Light3D light)
            {
                viewport.Items.Remove(light);
                light.Detach();
                System.Windows.Data.BindingOperations.ClearBinding(light, Light3D.DirectionProperty);
            });
        }
    }
}
