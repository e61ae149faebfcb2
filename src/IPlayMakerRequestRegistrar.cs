/*
 * Receives an add-handler callback that takes a Type and a handler for IPlayMakerDataRequest
 * values.
 */
using System;
using PlayMaker;

internal interface IPlayMakerRequestRegistrar
{
	void RegisterRequestHandler( Action<Type, Action<IPlayMakerDataRequest>>  addHandler );
}
