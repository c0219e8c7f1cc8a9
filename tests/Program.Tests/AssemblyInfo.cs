// The runtime keeps its dispatch tables and devices in static state, as the console has one of each.
[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]
