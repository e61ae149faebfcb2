/*
 * Supplies instances of T0 to the Svelto IoC container for each injected property. A property
 * whose Inject attribute carries a name gets one shared instance per name, and unnamed properties
 * share defaultInstance. Create returns true only when it had to construct a new object.
 */
using Svelto.IoC;
using System.Collections.Generic;
using System.Reflection;

internal sealed class InstanceProvider<T0> : Svelto.IoC.IProvider, Svelto.IoC.IProvider<T0> where T0 : new()
{
    public bool Create(System.Type containerType, PropertyInfo property, out object instance)
    {
        // Reads the first InjectAttribute on the property, so the property must carry one;
        // indexing an empty array throws.
        string name = ((Svelto.IoC.InjectAttribute[])property.GetCustomAttributes(typeof(Svelto.IoC.InjectAttribute), false))[0].name;
        bool created = false;
        T0 value;
        if (!string.IsNullOrEmpty(name))
        {
            if (!this.namedInstances.TryGetValue(name, out value))
            {
                T0 newObject = new T0();
                this.namedInstances[name] = newObject;
                value = newObject;
                created = true;
            }
        }
        else
        {
            if (this.defaultInstance == null)
            {
                this.defaultInstance = new T0();
                created = true;
            }

            value = this.defaultInstance;
        }

        instance = value;
        return created;
    }

    public System.Type contract
    {
        get
        {
            return typeof(T0);
        }
    }

    public T0 defaultInstance;

    private Dictionary<string, T0> namedInstances = new Dictionary<string, T0>();
}
