using Xunit;

// The tests share process-wide state (GenericDialog's shown hook, Mono's registry, port 19801, the
// language events), so the test classes run one after another.
[assembly: CollectionBehavior(DisableTestParallelization = true)]
