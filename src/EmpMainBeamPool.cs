using System;
using System.Collections.Generic;

namespace Simulation
{
	/// <summary>
	/// The EMP beams made ahead of use, by prototype name; one is made when none is left.
	/// </summary>
	internal sealed class EmpMainBeamPool
	{
		private readonly Dictionary<string, Queue<EmpMainBeamBehaviour>> _beams = new Dictionary<string, Queue<EmpMainBeamBehaviour>>();

		public void Preallocate(string key, int count, Func<EmpMainBeamBehaviour> create)
		{
			Queue<EmpMainBeamBehaviour> beams = Get(key);
			for (int i = 0; i < count; i++)
			{
				beams.Enqueue(create());
			}
		}

		public EmpMainBeamBehaviour Use(string key, Func<EmpMainBeamBehaviour> create)
		{
			Queue<EmpMainBeamBehaviour> beams = Get(key);
			return beams.Count > 0 ? beams.Dequeue() : create();
		}

		private Queue<EmpMainBeamBehaviour> Get(string key)
		{
			Queue<EmpMainBeamBehaviour> beams;
			if (!_beams.TryGetValue(key, out beams))
			{
				beams = new Queue<EmpMainBeamBehaviour>();
				_beams[key] = beams;
			}
			return beams;
		}
	}
}
