using Xunit;

// The program keeps its session in static state (ini paths, logged-in user): tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]
