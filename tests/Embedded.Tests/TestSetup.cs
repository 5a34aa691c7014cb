// Forms of the program share process-wide state under Mono (one marshalling control for background work,
// static block counters), so test classes run one after another.
[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]
