// The scene, the fog and the cursor are the engine's static state: one test at a time.
[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]
