/*
 * Checks pieces wired through the GameHost container, plus a set of static helpers. Injected
 * observables are shared instances that deliver to their observers. The transform notifier, the
 * cloak timer and the wobble ticker are driven by subscribing or by running host frames. The
 * remaining tests call the helpers directly and assert their results, including the throwing
 * cases. These cover hierarchy lookup, segments, lists, enum-keyed dictionaries, capacity, quotas,
 * counters and weak handles.
 */
using System;
using System.Collections.Generic;
using Simulation.Hardware.Weapons;
using Svelto.DataStructures;
using Svelto.IoC;
using Svelto.Observer.IntraNamespace;
using UnityEngine;
using Xunit;

public sealed class CoreTests
{
    /// <summary>
    /// Holds only injectable properties. Inject fills them from the container, so two instances
    /// show whether a binding hands out one shared object.
    /// </summary>
    internal sealed class Consumer
    {
        [Inject] internal ChangeObservable changes { get; set; }
        [Inject] internal IntObserver intObserver { get; set; }
        [Inject] internal IntObservable intChanges { get; set; }
        [Inject] internal TransformChangeNotifier transformChanges { get; set; }
    }

    [Fact]
    public void TheBoundObservablesAreSharedAndReachTheirObservers()
    {
        using (GameHost host = new GameHost())
        {
            Consumer one = host.container.Inject(new Consumer());
            Consumer two = host.container.Inject(new Consumer());
            // Both consumers hold the same observable, so a dispatch through one reaches an
            // observer made on the other.
            Assert.Same(one.changes, two.changes);

            List<ChangeData> seen = new List<ChangeData>();
            new Observer<ChangeData>(one.changes).AddAction(seen.Add);
            ChangeData change = new ChangeData();
            two.changes.Dispatch(change);
            Assert.Equal(new[] { change }, seen);

            List<int> ints = new List<int>();
            // The int observer and the int observable come from separate properties yet are
            // linked. Dispatching 7 on one reaches the action added to the other.
            one.intObserver.AddAction(ints.Add);
            two.intChanges.Dispatch(7);
            Assert.Equal(new[] { 7 }, ints);
        }
    }

    [Fact]
    public void TheTransformNotifierRaisesPairsToItsSubscribersUntilTheyLeave()
    {
        using (GameHost host = new GameHost())
        {
            TransformChangeNotifier notifier = host.container.Inject(new Consumer()).transformChanges;
            Transform previous = new GameObject("a").transform;
            Transform current = new GameObject("b").transform;
            List<Transform> seen = new List<Transform>();
            Action<Transform, Transform> listener = (p, c) => { seen.Add(p); seen.Add(c); };
            notifier.Subscribe(listener);
            notifier.Raise(previous, current);
            // After Unsubscribe, the second Raise reaches no one. Only the first pair is recorded,
            // in previous-then-current order.
            notifier.Unsubscribe(listener);
            notifier.Raise(current, previous);
            Assert.Equal(new[] { previous, current }, seen);
        }
    }

    [Fact]
    public void TheCloakSwapsItsMaterialOnItsTimerAndFadesDissolve()
    {
        using (GameHost host = new GameHost())
        {
            cloaktest cloak = UnityEngine.Object.FindObjectOfType<cloaktest>();
            Renderer renderer = cloak.GetComponent<Renderer>();
            Material original = renderer.material;
            // At 0.1 s a frame, as the wobble comment below reckons, 49 frames is 4.9 s and the
            // material is still the original. Two more frames, reaching 5.1 s, swap in the cloak
            // material.
            host.RunFrames(49);
            Assert.Same(original, renderer.material);

            host.RunFrames(2);
            Assert.Same(cloak.cloakMat, renderer.material);
            Assert.True(cloak.cloaking);
            host.RunFrames(2);
            // Two frames into the cloak, the dissolve value sits 0.1 below speed, compared to
            // three decimals.
            Assert.Equal(cloak.speed - 0.1f, renderer.material.GetFloat("_Dissolve"), 3);

            // Fifty more frames end the cloak, and seven after that the original material is back.
            // The log also holds the second message.
            host.RunFrames(50);
            Assert.False(cloak.cloaking);
            host.RunFrames(7);
            Assert.Same(original, renderer.material);
            Assert.Contains("called second", host.Log);
        }
    }

    [Fact]
    public void TheTickerMovesTheWobbleWhichScalesHeightByDistance()
    {
        WobbleMotion wobble = new WobbleMotion();
        // A zero second argument leaves the vector as it was. For a value of 2, a distance of 1000
        // gives 0 and 500 gives 0.5.
        Assert.Equal(new Vector3(1f, 2f, 3f), wobble.ApplyWobble(new Vector3(1f, 2f, 3f), 0f));
        Assert.Equal(0f, wobble.ApplyWobble(2f, 1000f));
        Assert.Equal(0.5f, wobble.ApplyWobble(2f, 500f));

        using (GameHost host = new GameHost())
        {
            host.RunFrames(1);
            Svelto.Ticker.Legacy.ITicker ticker = host.container.Build<Svelto.Ticker.Legacy.ITicker>();
            // The wobble joins the ticker after the host's first frame, so only the three frames
            // that follow move it.
            ticker.Add(wobble);
            host.RunFrames(3);
        }
        // 0.3 s at 50 degrees a second: an offset of 10 sin 15 degrees.
        Assert.Equal(10f * Mathf.Sin(15f * Mathf.Deg2Rad), wobble.GetDampedOffset(1000f), 3);
    }

    [Fact]
    public void TheHierarchyHelpersFindByNameComponentAndRoot()
    {
        using (GameHost host = new GameHost())
        {
            GameObject root = new GameObject("root");
            GameObject cube = new GameObject("cube");
            GameObject part = new GameObject("part");
            cube.transform.SetParent(root.transform);
            part.transform.SetParent(cube.transform);
            // The inactive child sets up the cases below. Name lookup misses it, while component
            // collection, parent lookups and layer setting still reach it.
            part.SetActive(false);
            CubeInstance instance = cube.AddComponent<CubeInstance>();
            cube.AddComponent<Rigidbody>();

            Assert.Same(cube, GameObjectUtility.FindByName(root, "cube"));
            Assert.Null(GameObjectUtility.FindByName(root, "part"));
            // Three transforms are counted: root, cube and the inactive part.
            Assert.Equal(3, GameObjectUtility.GetAllComponents<Transform>(root).Length);
            Assert.Same(instance, GameObjectUtility.GetComponentInParents<CubeInstance>(part.transform));
            Assert.Same(instance, GameObjectUtility.GetParentCubeInstance(part.transform));
            Assert.Same(root, GameObjectUtility.GetRootGameObject(part.transform));
            // The body on the cube itself is returned as its parent rigidbody. The object lookup
            // for the same transform returns null.
            Assert.Same(cube.GetComponent<Rigidbody>(), GameObjectUtility.GetParentRigidbody(cube.transform));
            Assert.Null(GameObjectUtility.GetParentRigidbodyObject(cube.transform));

            GameObjectUtility.SetLayerRecursively(root.transform, 9);
            Assert.Equal(9, part.layer);
        }
    }

    [Fact]
    public void GroundBelowIsOnlyTestedForPlayersWithBattleInfo()
    {
        using (GameHost host = new GameHost())
        {
            TargetLookup targets = new TargetLookup();
            FrameworkEventBus players = new FrameworkEventBus();
            Rigidbody body = new GameObject("robot").AddComponent<Rigidbody>();
            body.transform.position = new Vector3(0f, 5f, 0f);
            targets.AddTarget(TargetType.Player, 3, body.gameObject);

            // The body sits 5 up with nothing under it and the event bus is empty. Both target
            // types come back true.
            Assert.True(GameObjectUtility.HasClearGroundBelow(body, (TargetType)1, 1f, targets, players));
            Assert.True(GameObjectUtility.HasClearGroundBelow(body, TargetType.Player, 1f, targets, players));
        }
    }

    [Fact]
    public void TheSegmentAndListHelpersKeepTheirRules()
    {
        Vector3 start = Vector3.zero;
        Vector3 end = new Vector3(2f, 0f, 0f);
        // The point (1,5,0) projects to (1,0,0) inside the segment, so the offset to it is
        // (0,-5,0). The point (3,0,0) lies past the end and is clamped to (2,0,0), giving
        // (-1,0,0).
        Assert.Equal(new Vector3(0f, -5f, 0f), GameObjectUtility.GetClosestOffsetToSegment(start, end, new Vector3(1f, 5f, 0f)));
        Assert.Equal(new Vector3(-1f, 0f, 0f), GameObjectUtility.GetClosestOffsetToSegment(start, end, new Vector3(3f, 0f, 0f)));
        // Beyond the end, the closest point is the end itself.
        Assert.Equal(end, MathHelper.ClosestPointOnSegment(start, end, new Vector3(5f, 1f, 0f)));
        float gaussian = MathHelper.RandomGaussianValue();
        Assert.InRange(gaussian, 0.002f, 0.866f);

        List<int> list = new List<int> { 1, 2, 3 };
        // Removing index 0 moves the last element into its slot and drops the tail. So {1,2,3}
        // becomes {3,2}, and order isn't kept.
        list.RemoveAtSwapBack(0);
        Assert.Equal(new[] { 3, 2 }, list);

        // The shuffle may leave an element in place: over 64 shuffles of two, some keep their order.
        bool keptOrder = false;
        for (int i = 0; i < 64; i++)
        {
            FasterList<int> shuffled = new FasterList<int> { 0, 1 };
            shuffled.Shuffle();
            keptOrder |= shuffled[0] == 0;
        }
        Assert.True(keptOrder);
        Assert.True(GenericTypeChecks.IsGenericList(typeof(List<int>)));
        // 2.5 rounds to 2, so a half isn't always rounded up.
        Assert.Equal(2, GameObjectUtility.RoundToInt(2.5));
    }

    /// <summary>
    /// The enum is byte-backed, so its value 4 is the key the entry is stored under.
    /// </summary>
    private enum Code : byte
    {
        Name = 4
    }

    [Fact]
    public void EnumKeyedParametersAreReadBackAndAMissingOneThrows()
    {
        Dictionary<byte, object> parameters = new Dictionary<byte, object>();
        parameters.SetEnumEntry(Code.Name, "ann");
        Assert.Equal("ann", parameters[4]);
        Assert.Equal("ann", EnumDictionaryExtensions.GetEnumEntry<string>(parameters, Code.Name));
        // Reading a string entry as int throws a cast exception rather than converting. A missing
        // key throws just as a dictionary lookup does.
        Assert.Throws<InvalidCastException>(() => EnumDictionaryExtensions.GetEnumEntry<int>(parameters, Code.Name));
        parameters.Clear();
        Assert.Throws<KeyNotFoundException>(() => EnumDictionaryExtensions.GetEnumEntry<string>(parameters, Code.Name));
    }

    [Fact]
    public void CapacityQuotaAndCountersKeepTheirRules()
    {
        // Without the flag the result is 1. With the flag, 3 gives 4, but 9 gives 6 rather than
        // 10, so the result stays bounded.
        Assert.Equal(1u, PlayerCapacity.CalculateCapacity(false, 0u));
        Assert.Equal(4u, PlayerCapacity.CalculateCapacity(true, 3u));
        Assert.Equal(6u, PlayerCapacity.CalculateCapacity(true, 9u));

        // Quotas compare and hash on their first value only. Second values of 5, 9 and 10 make no
        // difference, while 3 against 4 does.
        Assert.True(new Quota(3, 5) == new Quota(3, 10));
        Assert.NotEqual(new Quota(3, 5), new Quota(4, 5));
        Assert.Equal(new Quota(3, 5).GetHashCode(), new Quota(3, 9).GetHashCode());

        ProgressCounters counters = new ProgressCounters { Primary = 1, Septenary = 7 };
        // The copy constructor takes the values over, so ResetAll on the source leaves the copy's
        // 7 in place.
        ProgressCounters copy = new ProgressCounters(counters);
        counters.ResetAll();
        Assert.Equal(0u, counters.Septenary);
        Assert.Equal(7u, copy.Septenary);
    }

    [Fact]
    public void AWeakHandleEqualsAnotherOnTheSameLiveTargetOnly()
    {
        object target = new object();
        WeakHandle<object> one = new WeakHandle<object>(target);
        WeakHandle<object> two = new WeakHandle<object>(target);
        Assert.True(one == two);
        // Handles to the same object are equal and hash as the object does. A handle to another
        // object, or null, is not equal.
        Assert.Equal(target.GetHashCode(), one.GetHashCode());
        Assert.False(one == new WeakHandle<object>(new object()));
        Assert.False(one.Equals(null));
        // Keeps the target reachable until here, so it can't be collected while the handles are
        // compared.
        GC.KeepAlive(target);
    }
}
