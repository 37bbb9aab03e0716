/*
 * Returns void, so success is reported only through the onSuccess callback.
 */
using System;

namespace ValvoZo.Shared.Service.Interface
{
	public interface IAuthenticationBiometricService
	{
		void Authenticate(Action onSuccess);
	}
}
