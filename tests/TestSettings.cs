// WinForms under Mono does not stand several forms or dialogs built at once on test threads.
[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]
