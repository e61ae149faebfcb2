using System;
using System.Reflection;
using Svelto.IoC;

/// <summary>
/// Hands out the instance that the container holds for T, asked for when first needed, so that a
/// contract of T's can be bound before the part of the root that binds T has run.
/// </summary>
internal sealed class BoundInstanceProvider<T> : IProvider<T>
{
	private readonly IContainer _container;

	public BoundInstanceProvider(IContainer container)
	{
		_container = container;
	}

	public bool Create(Type containerType, PropertyInfo property, out object instance)
	{
		instance = _container.Build<T>();
		return false;
	}

	public Type contract
	{
		get { return typeof(T); }
	}
}
