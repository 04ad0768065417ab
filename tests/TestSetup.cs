using Xunit;

// The program keeps its state in static classes, so test classes run one after another.
[assembly: CollectionBehavior(DisableTestParallelization = true)]
