using Xunit;

// The programs keep static state (forms, ports, schemes): run one test at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]
