using Xunit;

// The controls share one UI toolkit; their tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]
