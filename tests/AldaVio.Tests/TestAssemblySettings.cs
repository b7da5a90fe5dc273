// The WinForms tests share one X display and Mono's one WinForms driver: run the test classes one after another.
[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]
