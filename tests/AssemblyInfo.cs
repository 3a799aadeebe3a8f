using Xunit;

// ConfigAppDomain keeps its values process-wide, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]
