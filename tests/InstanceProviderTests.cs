/*
 * Checks that an InstanceProvider bound for Shared gives one instance per Inject name and a
 * separate default instance for unnamed properties. Each of these instances is shared by every
 * consumer.
 */
using Svelto.Context;
using Svelto.IoC;
using Xunit;

public sealed class InstanceProviderTests
{
    internal sealed class Shared
    {
        [Inject] internal IContextNotifer notifier { get; set; }
    }

    internal sealed class Consumer
    {
        [Inject] internal Shared plain { get; set; }
        [Inject("red")] internal Shared red { get; set; }
        [Inject("red")] internal Shared alsoRed { get; set; }
        [Inject("blue")] internal Shared blue { get; set; }
    }

    [Fact]
    public void EachNameGetsOneSharedInstanceAndNoNameTheDefaultOne()
    {
        using (GameHost host = new GameHost())
        {
            InstanceProvider<Shared> provider = new InstanceProvider<Shared>();
            host.container.Bind<Shared>().ToProvider(provider);
            Consumer one = host.container.Inject(new Consumer());
            Consumer two = host.container.Inject(new Consumer());

            Assert.Same(one.red, one.alsoRed);
            Assert.NotSame(one.red, one.blue);
            Assert.NotSame(one.plain, one.red);
            Assert.Same(one.plain, two.plain);
            Assert.Same(one.blue, two.blue);
            Assert.Same(provider.defaultInstance, one.plain);
            // A non-null notifier shows that the container fills the Inject properties of the
            // instances the provider makes.
            Assert.NotNull(one.red.notifier);
        }
    }
}
