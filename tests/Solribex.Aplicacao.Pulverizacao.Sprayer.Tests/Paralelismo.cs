using Xunit;

// Application.Current is one per process, as on the device: the tests that start the app run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]
