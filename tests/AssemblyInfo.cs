using Xunit;

// The parts keep static state (StaticMapper, GlobalInformation, the console), so tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]
