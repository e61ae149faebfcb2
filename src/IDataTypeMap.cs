/*
 * Returns a Type-keyed dictionary whose values are IEventHandler instances.
 */
using System;
using System.Collections.Generic;

internal interface IDataTypeMap
{
	Dictionary<Type, IEventHandler> GetTypeHandlers();
}
