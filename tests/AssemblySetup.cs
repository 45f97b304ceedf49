using Xunit;

// The engine stand-in, PlayerPrefs and the SDK's singletons are process-wide: tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]
