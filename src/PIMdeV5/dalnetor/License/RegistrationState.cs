/*
 * License states are numbered from 1, so a default-valued RegistrationState matches no member.
 */
using System.Security;
using System.Security.Permissions;
using System.Windows;


namespace PIMdeV5.dalnetor.License
{	
	public enum RegistrationState
	{

		registered = 1,
		unregistered,
		expired
	}
}
