using Xunit;

// The business layer keeps its state in statics (Dados, GHT): one test at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]
