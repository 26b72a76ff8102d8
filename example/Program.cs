// Runs the host: dotnet run --project example -- [--width N] [--rule Rule_X] STEP...
using System;
using System.Collections.Generic;

static class Program {
	static int Main(string[] args) {
		int width = 1280;
		string rule = "Rule_Gold";
		List<string> steps = new List<string>();
		for (int i = 0; i < args.Length; i++) {
			if (args[i] == "--width") width = int.Parse(args[++i]);
			else if (args[i] == "--rule") rule = args[++i];
			else steps.Add(args[i]);
		}
		if (steps.Count == 0) {
			Console.WriteLine("usage: [--width N] [--rule Rule_X] STEP...  (Type, Type.Method, Type.Method:ARG, Type.field=VALUE, wait:SECONDS, scene)");
			return 2;
		}
		// A payment message ("true" to an SDK_* script) comes only from the billing service, never from this command line.
		foreach (string step in steps)
			if (step.StartsWith("SDK_") && step.EndsWith(":true")) {
				Console.WriteLine("refused " + step + ": payment messages come only from the billing service");
				return 2;
			}
		Host host = new Host(width, rule);
		foreach (string step in steps) host.Step(step);
		Console.Write(host.Report());
		return 0;
	}
}
