using Xunit;

// The stand-in engine keeps one world per process, as Unity does: tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]
