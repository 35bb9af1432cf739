using Xunit;

// Globals holds the program's state in static fields, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]
