using Xunit;

// The game keeps its state in statics and the engine stand-in runs one scene, so tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]
