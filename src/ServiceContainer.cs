using System;
using System.Collections.Generic;
using Robocraft.GUI;
using UnityEngine;

/// <summary>
/// The GUI component factory: each kind of component, under its key, with the view it works
/// through. Building one puts its view on the given object and joins it to the screen root.
/// </summary>
internal sealed class ServiceContainer
{
	private readonly Dictionary<string, KeyValuePair<Type, Type>> _components = new Dictionary<string, KeyValuePair<Type, Type>>();

	public ServiceContainer()
	{
		Register(GUIComponentType.Button.ToString(), typeof(GenericComponentViewBase), typeof(ButtonComponent));
		Register(GUIComponentType.Image.ToString(), typeof(GenericComponentViewBase), typeof(ImageComponent));
		Register(GUIComponentType.TextLabel.ToString(), typeof(GenericTextLabelComponentView), typeof(TextLabelComponent));
	}

	public void Register(string key, Type viewType, Type componentType)
	{
		_components[key] = new KeyValuePair<Type, Type>(viewType, componentType);
	}

	/// <summary>
	/// An object that already has the view keeps it; the last argument changes nothing here.
	/// </summary>
	public GUIComponentController Build(GUIComponentType type, GUIScreenRoot screenRoot, GameObject viewObject, bool flag)
	{
		KeyValuePair<Type, Type> kinds = _components[type.ToString()];
		Component view = viewObject.GetComponent(kinds.Key) ?? viewObject.AddComponent(kinds.Key);
		GenericComponentBase component = (GenericComponentBase)Activator.CreateInstance(kinds.Value);
		component.SetView((IGenericComponentView)view);
		component.SetScreenRoot(screenRoot);
		GenericComponentViewBase componentView = view as GenericComponentViewBase;
		if (componentView != null)
		{
			componentView.component = component;
		}
		return new GUIComponentController(component);
	}
}
