// Avvia HR Evolution in console: un comando a riga (click, type, pick, key, wait) fino alla fine dell'input.
using System;

Host host = new Host(Console.Out);
for (string riga; !host.Finito && (riga = Console.ReadLine()) != null; )
	if (riga.Trim().Length > 0)
		host.Esegui(riga);
