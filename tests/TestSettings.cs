using Xunit;

// The jobs bind fixed ports (unit search, channel spy) and start stand-in units: run the test classes one after another.
[assembly: CollectionBehavior(DisableTestParallelization = true)]
