/*
 * Run registers compiled proxies for the four remote service interfaces with Context and installs
 * DynamicDecoderPrecompiled as the shared decoder. The assembly attribute names Glowny as the main
 * screen.
 */
using Dorvetec.Terminal;

using Inwentaryzacja.Terminal;
[assembly: MainScreen(typeof(Glowny))]

public static class Precompiled
{

	public static void Run()
	{
		Context.RegisterCompiledProxy<IInwentaryzacja>(new IInwentaryzacjaProxy());
		Context.RegisterCompiledProxy<IFilieRemoteDatabase>(new IFilieRemoteDatabaseProxy());
		Context.RegisterCompiledProxy<ILokalizacjeRemoteDatabase>(new ILokalizacjeRemoteDatabaseProxy());
		Context.RegisterCompiledProxy<ISrodkiTrwaleRemoteDatabase>(new ISrodkiTrwaleRemoteDatabaseProxy());
		DynamicDecoder.instance = new DynamicDecoderPrecompiled();

	}

}
