using Xunit;

// The engine stand-in is global state: tests run one at a time, each from Host.Reset().
[assembly: CollectionBehavior(DisableTestParallelization = true)]
