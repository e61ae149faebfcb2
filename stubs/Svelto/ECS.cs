// Stand-in for Svelto.ECS (legacy): nodes that group an entity's components, the descriptors and
// node builders that make them from the entity's implementors, the engines that receive them and
// the engine root that builds entities, hands their nodes to the engines and answers node queries.
using System;
using System.Collections.Generic;
using System.Reflection;
using Svelto.DataStructures;

namespace Svelto.ECS
{
    public interface INode
    {
    }

    public class NodeWithID : INode
    {
        public int ID { get; internal set; }
    }

    public interface IEngine
    {
    }

    public interface INodesEngine : IEngine
    {
        Type[] AcceptedNodes();
        void Add(INode obj);
        void Remove(INode obj);
    }

    /// <summary>An engine that receives the nodes of one type.</summary>
    public abstract class SingleNodeEngine<TNodeType> : INodesEngine where TNodeType : class, INode
    {
        public Type[] AcceptedNodes()
        {
            return new Type[] { typeof(TNodeType) };
        }

        public void Add(INode obj)
        {
            Add((TNodeType)obj);
        }

        public void Remove(INode obj)
        {
            Remove((TNodeType)obj);
        }

        protected abstract void Add(TNodeType node);
        protected abstract void Remove(TNodeType node);
    }

    public interface IQueryableNodeEngine : IEngine
    {
        IEngineNodeDB nodesDB { set; }
    }

    public interface IEngineNodeDB
    {
        bool QueryNode<T>(int ID, out T node) where T : INode;
        T QueryNode<T>(int ID) where T : INode;
        FasterReadOnlyListCast<INode, T> QueryNodes<T>() where T : INode;
    }

    public interface INodeBuilder
    {
        INode Build(int ID);
    }

    public sealed class NodeBuilder<NodeType> : INodeBuilder where NodeType : NodeWithID, new()
    {
        public INode Build(int ID)
        {
            NodeType node = new NodeType();
            node.ID = ID;
            return node;
        }
    }

    /// <summary>
    /// The nodes an entity is made of: each node's component fields are filled with the entity's
    /// implementor of that field's type.
    /// </summary>
    public class EntityDescriptor
    {
        private readonly INodeBuilder[] _nodesToBuild;
        private readonly object[] _implementors;

        protected EntityDescriptor(INodeBuilder[] nodesToBuild, params object[] componentsImplementor)
        {
            _nodesToBuild = nodesToBuild;
            _implementors = componentsImplementor;
        }

        internal IEnumerable<INode> BuildNodes(int ID)
        {
            foreach (INodeBuilder builder in _nodesToBuild)
            {
                INode node = builder.Build(ID);
                foreach (FieldInfo field in node.GetType().GetFields(BindingFlags.Instance | BindingFlags.Public))
                {
                    foreach (object implementor in _implementors)
                    {
                        if (field.FieldType.IsInstanceOfType(implementor))
                        {
                            field.SetValue(node, implementor);
                            break;
                        }
                    }
                }
                yield return node;
            }
        }
    }

    public interface IEntityFactory
    {
        void BuildEntity(int ID, EntityDescriptor ed);
    }

    /// <summary>
    /// Holds the engines and the nodes of the entities built so far; each new node goes to the
    /// engines that accept its type.
    /// </summary>
    public sealed class EnginesRoot : IEntityFactory, IEngineNodeDB
    {
        private readonly Dictionary<Type, FasterList<INodesEngine>> _engines = new Dictionary<Type, FasterList<INodesEngine>>();
        private readonly Dictionary<Type, FasterList<INode>> _nodes = new Dictionary<Type, FasterList<INode>>();
        private readonly Dictionary<Type, Dictionary<int, INode>> _nodesByID = new Dictionary<Type, Dictionary<int, INode>>();

        public void AddEngine(IEngine engine)
        {
            if (engine is IQueryableNodeEngine queryable)
            {
                queryable.nodesDB = this;
            }
            if (engine is INodesEngine nodesEngine)
            {
                foreach (Type type in nodesEngine.AcceptedNodes())
                {
                    GetOrAdd(_engines, type).Add(nodesEngine);
                }
            }
        }

        public void BuildEntity(int ID, EntityDescriptor ed)
        {
            foreach (INode node in ed.BuildNodes(ID))
            {
                Type type = node.GetType();
                GetOrAdd(_nodes, type).Add(node);
                GetOrAdd(_nodesByID, type)[ID] = node;
                FasterList<INodesEngine> engines;
                if (_engines.TryGetValue(type, out engines))
                {
                    foreach (INodesEngine engine in engines)
                    {
                        engine.Add(node);
                    }
                }
            }
        }

        public bool QueryNode<T>(int ID, out T node) where T : INode
        {
            Dictionary<int, INode> nodes;
            INode found = null;
            bool exists = _nodesByID.TryGetValue(typeof(T), out nodes) && nodes.TryGetValue(ID, out found);
            node = exists ? (T)found : default(T);
            return exists;
        }

        public T QueryNode<T>(int ID) where T : INode
        {
            return (T)_nodesByID[typeof(T)][ID];
        }

        public FasterReadOnlyListCast<INode, T> QueryNodes<T>() where T : INode
        {
            return new FasterReadOnlyListCast<INode, T>(GetOrAdd(_nodes, typeof(T)));
        }

        private static TValue GetOrAdd<TValue>(Dictionary<Type, TValue> map, Type type) where TValue : new()
        {
            TValue value;
            if (!map.TryGetValue(type, out value))
            {
                value = new TValue();
                map[type] = value;
            }
            return value;
        }
    }
}
