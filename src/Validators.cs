using BnxAndroid;

namespace WelsaFen
{
	/// <summary>
	/// Decides whether the trip screen can be opened, based on unit status codes from the service.
	/// </summary>
	public class Validators
	{

        ModelUnidades units;
        int valida;

        UnidadesViaje<ModelTripInfo> informacion = new UnidadesViaje<ModelTripInfo>();


        /// <summary>
        /// Returns 0 if a unit with status 3 or 4 is found, the first unit included, 1 if none is
        /// found, the trip has no units or the call throws, and 2 when offline.
        /// </summary>
        public int getValidacionViaje()
        {
            if (BnxAndroid.Validators.checkInternet())
            {
                try
                {
                    units = new Services().getUnidades();
                    valida = 1;
                    for (int i = 0; i < units.unidades.Count; i++)
                    {
                        switch (units.unidades[i].estatus)
                        {
                            case 3:
                                valida = 0;
                                break;
                            case 4:
                                valida = 0;
                                break;
                            default:
                                valida = 1;
                                break;

                        }
                        if (valida == 0)
                        {
                            break;
                        }
                    }
                }
                catch
                {
                    valida = 1;
                }
            }
            else {
                valida = 2;
            }
            return valida;
        }
    }
}
