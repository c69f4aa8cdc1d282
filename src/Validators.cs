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
        /// Returns 0 if a unit with status 3 or 4 is found, 1 if none is found or the call throws,
        /// and 2 when offline. The loop starts at index 1, so the first unit is not checked. With
        /// zero or one unit the loop never runs and the value from the previous call is returned.
        /// </summary>
        public int getValidacionViaje()
        {
            if (BnxAndroid.Validators.checkInternet())
            {
                try
                {
                    units = new Services().getUnidades();
                    for (int i = 1; i < units.unidades.Count; i++)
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
