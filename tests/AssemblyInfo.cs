using Xunit;

// The tests share the registry, the forms' message loop and loopback ports, so they run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]
