// The program's tests share config.ini and the iTunes stand-in's selection.
[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]
